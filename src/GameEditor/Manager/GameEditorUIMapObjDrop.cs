/*
 * Pop-up for a map object's drop. Init fills a panel with the name and sprite of the first id that
 * GameCommon.GetDrop returns for the object's Drop. The panel is shown only while a pointer is
 * held down on this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GameEditorUIMapObjDrop : BaseUnityObject, IPointerDownHandler, IPointerUpHandler
{
    public GameEditorUIMapObjManager m_Manager;
    public bool Enable;
    private Image bg;
    private Image Sprite;
    private Text Name;

    public void Init(GameEditorUIMapObjManager manager)
    {
        this.m_Manager = manager;
        bg = transform.Find("bg").GetComponent<Image>();
        Sprite = bg.transform.Find("Sprite").GetComponent<Image>();
        Name = bg.transform.Find("Name").Find("Text").GetComponent<Text>();

        // The x offset scales with screen width using integer arithmetic: a width of 640 gives
        // -150, 1280 gives -300, and 1000 gives -234 after truncation.
        bg.GetComponent<RectTransform>().anchoredPosition = new Vector2(-150 * Screen.width / 640, 0);
        Name.text = GameEditorManager.GetInstance().m_UIWorld.Id_ConfDic[GameCommon.GetDrop(m_Manager.m_MapObj.Drop)[0]].name;
        Sprite.sprite = GameEditorManager.GetInstance().m_UIWorld.Id_SpriteDic[GameCommon.GetDrop(m_Manager.m_MapObj.Drop)[0]];

        // The panel starts hidden until the first pointer down.
        SetEnable(false);
    }

    public void SetEnable(bool b)
    {
        bg.gameObject.SetActive(b);
    }

    public void Over()
    {
        Destroy(gameObject);
    }
    
    public void OnPointerDown(PointerEventData eventData)
    {
        SetEnable(true);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        SetEnable(false);
    }
}
