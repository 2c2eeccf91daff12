/*
 * Persistent debug overlay that lets a tester toggle a secondary debug mode by clicking an icon.
 * Awake caches the icon, its button and an EventSystem child, stores itself as the static
 * instance, survives scene loads and subscribes to scene changes. On each scene change the icon
 * and the EventSystem are shown only in the UI scene, and only when both TestEnable and
 * GameStaticSign.Test are true; otherwise both are hidden. Holding left Shift and pressing right
 * Shift toggles the icon under the same conditions.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTestController : BaseUnityObject
{
    private static GameTestController instance;
    private Image ICO;
    private Button ICOB;
    private GameObject EventSys;
    [HideInInspector]
    public bool test;
    public bool TestEnable = false;//调试模式：游戏打包发布时，改成false

    public static bool Test
    {
        get
        {
            // Reads through the static instance, so callers should check Enable first; Enable
            // stays false until an instance's Awake has run.
            return instance.test;
        }
    }

    public static bool Enable
    {
        get
        {
            return instance != null;
        }
    }

    void Awake()
    {
        Debug.Log(Application.persistentDataPath + "/LevelData");
        ICO = transform.Find("ICO").GetComponent<Image>();
        ICOB = ICO.GetComponent<Button>();
        ICOB.onClick.AddListener(ICO_CallBack);
        EventSys = transform.Find("EventSystem").gameObject;
        instance = this;
        GameObject.DontDestroyOnLoad(gameObject);
        ICO.gameObject.SetActive(false);
        GameSceneController.RegisterCallBack(OnExChangeScene);
    }

    /// <summary>
    /// 点击图片
    /// </summary>
    private void ICO_CallBack()
    {
        // A red icon marks the secondary debug mode, white the primary one.
        test = !test;
        if (test)
        {
            Debug.Log("次级调试模式");
            ICO.color = Color.red;
        }
        else
        {
            Debug.Log("初级调试模式");
            ICO.color = Color.white;
        }
    }

    private void ICO_CallBack(bool b)
    {
        // Sets the mode directly instead of toggling it, with the same colour and log rules as the
        // click handler.
        test = b;
        if (test)
        {
            Debug.Log("次级调试模式");
            ICO.color = Color.red;
        }
        else
        {
            Debug.Log("初级调试模式");
            ICO.color = Color.white;
        }
    }

    private void OnExChangeScene(GameSceneController.SceneTag tag)
    {
        if (tag == GameSceneController.SceneTag.UIScene)
        {
            SetEventSysActive(true);
            SetICOActive(true);
        }
        else
        {
            SetEventSysActive(false);
            SetICOActive(false);
        }
    }

    private void SetICOActive(bool b)
    {
        if (TestEnable && GameStaticSign.Test)
        {
            ICO.gameObject.SetActive(b);
        }
        else
        {
            ICO.gameObject.SetActive(false);
        }
    }

    private void SetEventSysActive(bool b)
    {
        if (TestEnable && GameStaticSign.Test)
        {
            EventSys.SetActive(b);
        }
        else
        {
            EventSys.SetActive(false);
        }
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKeyDown(KeyCode.RightShift))
            {
                SetICOActive(!ICO.gameObject.activeSelf);
            }
        }
    }
}
