/*
 * Turns player input into hero moves. WASD keys and a mouse or touch swipe from the press point
 * both call ChangeDirection, which acts only while the game is playing in en_play. Update does
 * nothing until Init sets _Enable, and it must be called each frame by its owner.
 */
using UnityEngine;

/// <summary>
/// 玩法的玩家操作控制器
/// </summary>
public class GamePlayerController
{

    /// <summary>
    /// 摇摆键盘的方向
    /// </summary>
    public Vector3 m_InputStartVec;
    public Vector3 m_InputFinalVec;
    //计时
    private float m_Inputtime = 0;
    /// <summary>
    /// Swipe threshold in screen pixels; after the held time passes 0.2 s it drops to 20 × 0.2 = 4
    /// pixels.
    /// </summary>
    private float slideDis = 20;
    public bool isStartMouse;

    public bool _Enable = false;

    public void Init()
    {
        _Enable = true;
    }
    public void Update()
    {
        if (_Enable == false)
        {
            return;
        }
        Control();

        KeyControl();
    }
    public void KeyControl()
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            ChangeDirection(GameDir.Up);
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            ChangeDirection(GameDir.Down);
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            ChangeDirection(GameDir.Left);
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            ChangeDirection(GameDir.Right);
        }
    }


    void Control()
    {

        // While the camera is in double mode, swipes are cancelled so camera gestures do not steer
        // the hero.
        if(GamePlayManager.GetInstance().m_cameraManager.OnDoubleMode)
        {
            isStartMouse = false;

            return;
        }


        if (Input.GetMouseButtonDown(0))
        {
            m_InputStartVec = Input.mousePosition;
            isStartMouse = true;

        }
        else if (Input.GetMouseButtonUp(0))
        {
        }
        if ((isStartMouse && Input.GetMouseButton(0)))
        {

            m_InputFinalVec = Input.mousePosition;

            float _dy = m_InputFinalVec.y - m_InputStartVec.y;
            float _dx = m_InputFinalVec.x - m_InputStartVec.x;

            // The larger axis wins, and a tie goes to horizontal here but to vertical in the
            // slow-drag check. A drag of dx = 25, dy = 10 turns Right.
            if (Mathf.Abs(_dy) > Mathf.Abs(_dx))
            {
                if (_dy >= slideDis)
                {
                    ChangeDirection(GameDir.Up);
                }
                else if (_dy < -slideDis)
                {
                    ChangeDirection(GameDir.Down);
                }
            }
            else
            {
                if (_dx >= slideDis)
                {
                    ChangeDirection(GameDir.Right);
                }
                else if (_dx < -slideDis)
                {
                    ChangeDirection(GameDir.Left);
                }
            }

            // Time only builds up while held without a turn. After 0.2 s a drag of dx = 5, dy = 2
            // passes the 4-pixel threshold and turns Right.
            if (m_Inputtime > 0.2f)
            {
                if (Mathf.Abs(_dy) >= slideDis * 0.2f || Mathf.Abs(_dx) >= slideDis * 0.2f)
                {
                    if (Mathf.Abs(_dy) >= Mathf.Abs(_dx))
                    {
                        if (_dy >= slideDis * 0.2f)
                        {
                            ChangeDirection(GameDir.Up);
                        }
                        else if (_dy < -slideDis * 0.2f)
                        {
                            ChangeDirection(GameDir.Down);
                        }
                    }
                    else
                    {
                        if (_dx >= slideDis * 0.2f)
                        {
                            ChangeDirection(GameDir.Right);
                        }
                        else if (_dx < -slideDis * 0.2f)
                        {
                            ChangeDirection(GameDir.Left);
                        }
                    }
                }
            }
            else
            {
                m_Inputtime += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// 改变移动方向
    /// </summary>
    /// <param name="dir"></param>
    public void ChangeDirection(GameDir dir)
    {
        if (GamePlayManager.GameIsPlaying() == false)
        {
            return;
        }
        if (GamePlayManager.GetInstance().m_State != GameState.en_play)
        {
            return;
        }
        isStartMouse = false;
        m_Inputtime = 0;
        BaseMapObject _Hero = GamePlayManager.GetInstance().m_levelManager.GetHero();
        if (_Hero == null)
        {
            return;
        }
        if (MoveTo.IsMoving(_Hero.transform))
        {
            _Hero.MoveFinished();
        }
        bool result = _Hero.MoveByDirection(dir, 1);

        if (result == false)
        {
            Vector3 finalPos = _Hero.transform.position + GameCommon.GetMovePosByDir(dir) * 0.3f;
            MoveTo moveAction = MoveTo.Move(_Hero,
            _Hero.moveSpeed * 0.3f, _Hero.transform.position, finalPos);
            moveAction.SetMoveFinishedDelegate(_Hero.RePosition);

        }
    }
}
