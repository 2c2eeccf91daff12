/*
 * Runs a rotating gear attached to another map object. Start spins the child "Model" continuously
 * and, during play, hangs an effect on "Model_1". InitGear binds the gear to a parent, and Update
 * copies that parent's position (plus d_pos) and sorting order every frame. StartRotation and
 * StopRotation turn the whole object, guarded by isEnable. Each frame FindAtkTarget attacks
 * whatever lies under the spinning model and reverses direction when an attack fails.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameMapObj_Gear : MapObjSingleManager
{
    /// <summary>
    /// Set by InitGear; Update follows it only while it is non-null, so the gear stays in place
    /// until InitGear runs.
    /// </summary>
    private BaseMapObject rotationParent = null;

    private Transform gear = null;
    private Transform gear_2 = null;

    private SpriteRenderer sr = null;
    private SpriteRenderer sr_2 = null;


    /// <summary>
    /// True while the whole-object rotation started by StartRotation is running, so a second start
    /// is ignored and a stop without a start does nothing.
    /// </summary>
    private bool isEnable = false;

    /// <summary>
    /// 1 or -1
    /// </summary>
    private int dir = 1;

    private GameEffectSingleManager m_Effect;
    private BaseMapObject m_Parent;
    private Vector3 d_pos = Vector3.zero;
    private float rotateSpeed = 2f;
    /// <summary>
    /// Cleared after a failed attack so later failures don't flip dir again until a frame with no
    /// failed attack sets it back.
    /// </summary>
    private bool isCanAutoChange = true;

    void Start()
    {
        this.gear = this.transform.Find("Model");
        this.gear_2 = this.transform.Find("Model_1");
        this.sr = gear.GetComponent<SpriteRenderer>();
        this.sr_2 = gear_2.GetComponent<SpriteRenderer>();
        // Both models sit 1.2 units above the pivot, so turning the object swings them around it.
        this.gear.localPosition = new Vector3(0, 1.2f);
        this.gear_2.localPosition = new Vector3(0, 1.2f);
        RotationBy.AddRotation(this.gear, 0.5f, 360, true);

        if (GamePlayManager.isInGame)
        {
            m_Effect = GameEffectController.CreateEffectById(GameEffectController.Tag.effect_DianJuZhuan);
            m_Effect.transform.SetParent(gear_2);
            m_Effect.transform.localEulerAngles = Vector3.zero;
            m_Effect.transform.localPosition = Vector3.zero;
        }
    }

    public void SetDPos(Vector3 v)
    {
        d_pos = v;
    }

    public void SetDir(int dir)
    {
        if (dir == 1)
        {
            this.dir = dir;
        }
        else
        {
            this.dir = -1;
        }
    }

    public void SetSpeed(float speed)
    {
        rotateSpeed = speed;
    }

    public void InitGear(BaseMapObject rotationParent)
    {
        this.rotationParent = rotationParent;

        this.transform.position = rotationParent.transform.position;
        this.transform.rotation = rotationParent.transform.rotation;

        m_Parent = rotationParent;
    }

    public void StartRotation()
    {
        if (!GamePlayManager.isInGame)
        { return; }
        // A zero speed would make 2/rotateSpeed infinite, so it is refused here.
        if (this.isEnable||rotateSpeed==0)
        {
            return;
        }
        // 2/rotateSpeed is passed as the time argument: speed 2 gives 1, speed 4 gives 0.5; dir of
        // -1 turns the angle into -360.
        RotationBy.AddRotation(this.transform, 2/rotateSpeed, 360 * dir, true);
        this.isEnable = true;
    }

    public void StopRotation()
    {
        if (!this.isEnable)
        {
            return;
        }
        RotationBy.StopAllMove(this.transform);
        this.isEnable = false;
    }

    void Update()
    {
        if (this.rotationParent != null)
        {
            this.transform.position = rotationParent.transform.position + d_pos;

            // Orders of parent+3, +4 and +5 keep Model under Model_1 under the effect, all above
            // the parent.
            this.sr.sortingOrder = rotationParent.sprite.sortingOrder + 3;
            this.sr_2.sortingOrder = rotationParent.sprite.sortingOrder + 4;

            if (m_Effect != null)
            {
                m_Effect.SetOrder(rotationParent.sprite.sortingOrder+5);
            }
        }

        FindAtkTarget();
    }

    /// <summary>
    /// 改变转动方向
    /// </summary>
    public bool ChangeDir()
    {
        if (!isCanAutoChange)
        { return false; }
        dir *= -1;
        // StopRotation clears isEnable first; without it StartRotation would return early and keep
        // the old direction.
        StopRotation();
        Invoke("StartRotation", 0.01f);
        return true;
    }

    /// <summary>
    /// 查找攻击对象
    /// </summary>
    private void FindAtkTarget()
    {
        if (!GamePlayManager.isInGame)
        { return; }
        List<MapObjSingleManager> objs = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(this.gear.position);
        bool isShow = false;
        bool m_isTurn = false;
        if (objs != null)
        {
            for (int i = 0; i < objs.Count; i++)
            {
                // Skips the gear itself, anything off the MapObject layer, and the object it is
                // mounted on.
                if (objs[i] == this) { continue; }
                if (objs[i].layerIndex != (int)enLogicLayer.MapObject) { continue; }
                if (objs[i] == m_Parent) { continue; }

                GameAttackProperty fightType = (GameAttackProperty)myConf.fightType;
                if (fightType != GameAttackProperty.NO)
                {
                    bool isAtk =Attack(objs[i], fightType);
                    if (!isAtk)
                    {
                        m_isTurn = true;
                        // Only the first failure reverses, because ChangeDir refuses once
                        // isCanAutoChange is false.
                        ChangeDir();
                        isCanAutoChange = false;
                    }
                    // isShow only becomes true after a successful attack, so each failed target
                    // before that spawns its own hit effect: [fail, fail] gives two effects, [hit,
                    // fail] gives one buck sound and no effect.
                    if (!isShow && !isAtk)
                    {
                        GameEffectSingleManager effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Hit_02);
                        effect.transform.position = gear.transform.position;
                        effect.transform.eulerAngles = new Vector3(0, 0, gear_2.transform.eulerAngles.z + 90);
                        GameObject.Destroy(effect.gameObject, 2);
                        AudioManager.Instance.Play("object_collision");
                    }
                    else if (!isShow)
                    {
                        isShow = true;
                        AudioManager.Instance.Play("object_buck");
                    }

                }
                
            }
        }

        // A frame without failed attacks re-arms the automatic reversal.
        if (!m_isTurn)
        {
            isCanAutoChange = true;
        }
    }
}
