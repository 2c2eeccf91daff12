/*
 * Patrolling guard with a scan cone. In game, init turns PathList offsets into world points and
 * starts a patrol when there are at least two points. Start creates a ScanSprite cone, red when
 * sweeping and blue when still, facing moveDir, and starts the sweep. Move turns the cone toward
 * each new direction, and RotateFinished chains sweeps back and forth. Each update the hero is
 * tested against the cone's half-angle and a 2.5 distance; a hit spends a Prop_034 item to kill
 * the guard, and if none is left the guard attacks the hero.
 */
using UnityEngine;

public class GameMapObj_32_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 动画控制
    /// </summary>
    GameMapObj_AnimatorFor032SingleManager _AnimatorManager;

    ScanSprite ss;

    public bool isRotate = true;
    public float rotateRange = 15;
    public float rotateSpeed = 0.7f;

    public override void init()
    {
        // isRotate is read from Enable before base.init; an Enable of 0 means the cone sweeps.
        isRotate = Enable == 0;
        base.init();
        if (!GamePlayManager.isInGame)
        {
            return;
        }
        Enable = 0;

        Vector2 tempDPos = transform.position;
        Debug.Log("moveSpeed" + moveSpeed);
        // Speed 4 gives moveSpeed 0.5 / 2 = 0.25 and an animator speed of 2.
        moveSpeed = 0.5f / (Speed / 2f);
        Debug.Log("moveSpeed" + moveSpeed);
        m_AnimatorManager.SetSpeedFloat(Speed / 2f);
        for (int i = 0; i < PathList.Count; ++i)
        {
            // PathList entries are offsets from the guard's starting position.
            PathList[i] += tempDPos;
        }

        if (PathList.Count >= 2)
        {
            moveManager = gameObject.AddComponent<GameMapObjMoveManager>();
            moveManager.Init(this, PathList);
            moveManager.StartMove();
        }
    }

    void Start()
    {
        // dieActionTime is set even outside the game.
        dieActionTime = 2;
        if (!GamePlayManager.isInGame)
        {
            return;
        }

        ss = ScanSprite.Create(gameObject, 200, 40, isRotate ? Color.red : Color.blue);
        ss.transform.eulerAngles = new Vector3(0, 0, GameCommon.DirToAngle(moveDir));
        RotateFinished();
    }

    public override bool Move(GameDir dir, int force)
    {
        if (ss != null)
        {
            if (moveDir != dir)
            {
                // rotateDir is reset to 1 so that the next RotateFinished flips it to -1.
                rotateDir = 1;
                // The turn takes 0.2 s and adds rotateRange when sweeping.
                var tempAnim = RotationTo.AddRotation(ss.transform, 0.2f, GameCommon.DirToAngle(dir) + (isRotate ? rotateRange : 0));
                tempAnim.SetMoveFinishedDelegate(RotateFinished);
            }
            // When facing Up the cone draws just under the guard; in every other direction it
            // draws at order 9999.
            if (dir == GameDir.Up)
            {
                ss.SetOrder(sprite.sortingOrder - 1);
            }
            else
            {
                ss.SetOrder(9999);
            }
        }
        return base.Move(dir, force);
    }

    /// <summary>
    /// 感应 左右摇摆或者 旋转
    /// </summary>
    int rotateDir = 1;
    public void RotateFinished()
    {
        if (!isRotate) return;
        // Trace with facing angle a and rotateRange 15: the sweeps alternate between a-30 and
        // a+30, each taking rotateSpeed seconds, e.g. 0.7.
        rotateDir *= -1;
        float angle = GameCommon.DirToAngle(moveDir) + rotateRange * rotateDir * 2;
        var tempAnim = RotationTo.AddRotation(ss.transform, rotateSpeed, angle);
        tempAnim.SetMoveFinishedDelegate(RotateFinished);
    }

    public override void MapObjUpdate()
    {
        FindAtkTarget();
    }

    private void FindAtkTarget()
    {
        BaseMapObject hero = GamePlayManager.GetInstance().m_levelManager.GetHero();

        //通过两向量的点乘结果判断其夹角是否在扇区内
        float angeA = (ss.transform.eulerAngles.z + 90) * Mathf.Deg2Rad;//自己的向量
        Vector2 vec_A = new Vector2(Mathf.Cos(angeA), Mathf.Sin(angeA));

        Vector2 vec_B = (hero.transform.position - this.transform.position).normalized;

        float jiajiao = Vector2.Angle(vec_A, vec_B);

        float dis = Vector2.Distance(hero.transform.position, this.transform.position);
        //在扇区内就攻击
        if (jiajiao < ss.range / 2 && dis < 2.5f)
        {
            // If a Prop_034 item can be spent, the guard dies instead of attacking.
            bool isUsePotion = GamePlayManager.GetInstance().m_resultManager.UseItem("Prop_034", 1);
            if (isUsePotion)
            {
                Die();
            }
            else
            {
                Attack(hero, (GameAttackProperty)myConf.fightType);
            }
        }
    }

    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        // Being hit by Prop_024 also spends a Prop_034 item to kill the guard.
        if (obj.myConf.GetId() == "Prop_024")
        {
            bool isUsePotion = GamePlayManager.GetInstance().m_resultManager.UseItem("Prop_034", 1);
            if (isUsePotion)
            {
                Die();
            }
        }
        return base.AfterMoveCollision(obj);
    }

    public override void PlayerDie()
    {
        base.PlayerDie();
        PlayerAction(Role_Act.Die);
    }
}
