/*
 * Corner handle that forwards a UI drag to its GameEditorUIMapObjDrag: drag start registers the
 * handle's parent corner, each move calls CreateArea, and drag end calls Sprite_Over.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GameEditorUIMapObjDragSprite : BaseUnityObject, IDragHandler, IBeginDragHandler, IEndDragHandler
{   
    public GameEditorUIMapObjDrag m_Manager;
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        m_Manager.Register(transform.parent.GetComponent<RectTransform>());
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        m_Manager.Sprite_Over();
    }

    public void OnDrag(PointerEventData eventData)
    {
        m_Manager.CreateArea();
    }
}
