/*
 * Builds a rotating gear contraption out of two objects: this one and a separate Prop_027 gear
 * that it creates. init caches the four sprites and the rod's effect, and starts a continuous spin
 * on Model_4 whose sign follows Direction. Start creates the gear through the level manager in
 * game, or directly in the editor, and passes it this object, the angle, direction, speed and rod
 * offset. Update keeps the rod aligned with the gear every frame, and ChangeState starts or stops
 * the gear. Start reads rodSprite, which init sets, so init must have run first.
 */
using UnityEngine;

public class GameMapObj_18_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 齿轮
    /// </summary>
    GameMapObj_Gear gear;

    /// <summary>
    /// 旋转模型
    /// </summary>
    SpriteRenderer rodSprite;
    SpriteRenderer sprite1;
    SpriteRenderer sprite3;
    SpriteRenderer sprite4;

    GameEffectSingleManager rodSpriteEffect;
    public override void init()
    {
        base.init();
        rodSprite = transform.Find("Model_2").GetComponent<SpriteRenderer>();
        sprite1 = transform.Find("Model").GetComponent<SpriteRenderer>();
        sprite3 = transform.Find("Model_3").GetComponent<SpriteRenderer>();
        sprite4 = transform.Find("Model_4").GetComponent<SpriteRenderer>();
        rodSpriteEffect = rodSprite.transform.GetChild(0).GetComponent<GameEffectSingleManager>();
        // A Direction of 1 spins positively; any other value spins the opposite way.
        RotationBy.AddRotation(sprite4.transform, 1, 360 * (Direction == 1 ? 1 : -1), true);
    }
    void Start()
    {
        GameMapObj_Gear prefabOBj = null;
        if (GamePlayManager.isInGame)
        {
            prefabOBj = GamePlayManager.GetInstance().m_levelManager.CreateObjById(enMSObjID.Prop_027) as GameMapObj_Gear;
        }
        else
        {
            prefabOBj = BaseMapObject.CreateById(enMSObjID.Prop_027) as GameMapObj_Gear;
            // Outside the game no level manager builds the gear, so its data, init and draw order
            // are set up here by hand.
            prefabOBj.myData.Name = "" + enMSObjID.Prop_027;
            prefabOBj.myData.Scale = prefabOBj.transform.localScale;
            prefabOBj.myData.Rotation = prefabOBj.transform.eulerAngles;
            prefabOBj.init();
            GameCommon.SetObjOrder(prefabOBj);
        }
        prefabOBj.InitGear(this);
        prefabOBj.transform.eulerAngles = new Vector3(0, 0, Zaxis);
        prefabOBj.SetDir(Direction);

        gear = prefabOBj;
        gear.SetSpeed(Speed);
        // The rod's local position is handed to the gear as an offset.
        gear.SetDPos(rodSprite.transform.localPosition);
        if (state)
        {
            gear.StartRotation();
        }
    }

    void Update()
    {
        if (!GamePlayManager.isInGame)
        {
            // In the editor the gear mirrors Zaxis, e.g. a Zaxis of 30 puts the gear at 330.
            gear.transform.eulerAngles = new Vector3(0, 0, 360 - Zaxis);
        }
        // The rod trails the gear by 90 degrees, e.g. a gear angle of 120 gives a rod angle of 30.
        rodSprite.transform.eulerAngles = gear.transform.eulerAngles + new Vector3(0, 0, -90);
    }

    public void SetRotation(int angle)
    {
    }

    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
        Debug.Log("ChangeState");
        // gear stays null until Start runs, so a state change before that only updates the base
        // state.
        if (gear == null)
        {
            return; 
        }
        if (state)
        {
            gear.StartRotation();
        }
        else
        {
            gear.StopRotation();
        }
    }

    void OnDestroy()
    {
        // Only a gear built on the editor path is destroyed here; in game the gear is left in
        // place.
        if (!GamePlayManager.isInGame && gear != null)
        {
            Destroy(gear.gameObject);
        }
    }

    public override void SetChildrenOrder()
    {
        // The children stack above the base sprite, e.g. base order 10 gives Model 10, rod 11,
        // effect 12, Model_3 13 and Model_4 14.
        int order = sprite.sortingOrder;
        sprite1.sortingOrder      = order;
        rodSprite.sortingOrder    = order + 1;
        sprite3.sortingOrder      = order + 3;
        sprite4.sortingOrder      = order + 4;
        rodSpriteEffect.SetOrder(order + 2);
    }
}
