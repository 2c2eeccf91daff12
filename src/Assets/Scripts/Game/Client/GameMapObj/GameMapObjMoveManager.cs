/*
 * Moves a map object back and forth along a list of waypoints. Init stores the points and the
 * mover, and starts at once when GamePlayManager.isInGame is set. Update begins a step through
 * Move only while started and not already moving. Move asks the parent BaseMapObject to step
 * toward the current target. MoveFinished continues the chain while started, and a refused step
 * reverses direction so Update retries on the next frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 地图组件移动管理器
/// </summary>
public class GameMapObjMoveManager : BaseUnityObject
{

    /// <summary>
    /// Waypoints. Index 0 is the fixed start, so travel begins toward index 1.
    /// </summary>
    List<Vector2> posList = new List<Vector2>();

    int targetIndex = 1;//指向的下一个目标点

    int goDir = 1;//行进的方向 1，-1

    Vector3 targetMovePos;

    bool isStart = false;

    /// <summary>
    /// Set while a step is under way so Update does not start a second one. It is cleared on a
    /// blocked step and by StopMove.
    /// </summary>
    bool ismoving = false;

    BaseMapObject parent;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="parent">移动子</param>
    /// <param name="posList">目标点列表，第一个是定点不做移动</param>
    public void Init(BaseMapObject parent, List<Vector2> posList)
    {
        // With fewer than two points nothing is stored. parent stays null, so Move returns at
        // once.
        if (posList.Count < 2)
        {
            return;
        }
        this.posList = posList;

        targetMovePos = posList[targetIndex];
        this.parent = parent;
        if (GamePlayManager.isInGame)
        {
            isStart = true;
        }
    }

    public void CheckPos()
    {
        if(GameCommon.IsInSamePosition(targetMovePos, this.transform.position))
        {
            ChangeTargetPos(false);
        }
    }

    /// <summary>
    /// 更新目标点
    /// </summary>
    public void ChangeTargetPos(bool changdir)
    {
        if(changdir)
        {
            goDir *= -1;
        }
        // Moves the index one step in goDir and bounces at either end. For example, with 3 points
        // at index 2 going +1, t = 3 is out of range, so goDir becomes -1 and the target becomes
        // index 1.
        int t = targetIndex + goDir;
        if (t >= posList.Count || t < 0)
        {
            goDir *= -1;
            t = targetIndex + goDir;
        }
        targetIndex = t;
        targetMovePos = posList[targetIndex];
    }

    /// <summary>
    /// 开始该移动组件的移动逻辑
    /// </summary>
    public void StartMove()
    {
        isStart = true;
    }

    /// <summary>
    /// 停止移动
    /// </summary>
    public void StopMove()
    {
        isStart = false;
        ismoving = false;
    }

    private void Update()
    {
        if(isStart&&!ismoving)
        {
            ismoving = true;
            Move();
        }
    }

    public void MoveFinished()
    {   
        if(!isStart)
        {
            return;
        }
        Move();
    }

    public void Move()
    {
        if(parent==null)
        {
            return;
        }
        CheckPos();
        // A blocked step flips direction and clears ismoving, so Update starts a fresh Move on the
        // next frame.
        bool move = parent.Move(GameCommon.GetMoveDir(this.transform.position, targetMovePos), 0);
        if(!move)
        {
            ChangeTargetPos(true);
            ismoving = false;
        }
    }
}
