/*
 * A ScrollRect that only scrolls while the pointer is low on the screen, and that records where a
 * drag started and where the pointer last was. JudgeDistance turns a horizontal move longer than
 * the Init distance into a page change on GameEditorManager's m_UIWorld, going to +1 when the
 * pointer moved left. m_DragEnable gates this; OverDrag clears it, and RestsrtDrag or a new drag
 * sets it.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUIScrollView : ScrollRect, UnityEngine.EventSystems.IPointerDownHandler
{
    //滑动距离
    private float DragDistance;

    //鼠标开始滑动位置
    private Vector2 m_StartVec;
    //鼠标结束滑动位置
    private Vector2 m_FinalVec;

    //是否可以判断
    private bool m_DragEnable;

    public void Init(float distance)
    {
        DragDistance = distance;
    }

    public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        m_DragEnable = true;
        m_StartVec = Input.mousePosition;
        m_FinalVec = Input.mousePosition;
    }

    public override void OnDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        // Integer division happens first: a 1080-pixel screen gives 108 * 2 = 216, so only drags
        // at y 216 or below scroll.
        if (Input.mousePosition.y <= Screen.height / 10 * 2)
        {
            base.OnDrag(eventData);
        }
        m_FinalVec = Input.mousePosition;
    }

    public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
    }

    private void JudgeDistance()
    {
        if (!m_DragEnable)
        {
            return;
        }
        if (Mathf.Abs(m_StartVec.x - m_FinalVec.x) > DragDistance)
        {
            GameEditorManager.GetInstance().m_UIWorld.ChangePage(m_StartVec.x - m_FinalVec.x > 0 ? 1 : -1);
            GameEditorManager.GetInstance().m_UIWorld.OverDrag();
        }
    }

    public void OverDrag()
    {
        m_DragEnable = false;
    }

    public void RestsrtDrag()
    {
        m_DragEnable = true;
    }

    public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
    {
        GameEditorManager.GetInstance().m_UIWorld.SetDragin();
    }
}
