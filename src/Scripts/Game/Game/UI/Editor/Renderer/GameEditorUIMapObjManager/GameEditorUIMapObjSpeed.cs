/*
 * Edits the selected map object's speed with a scrollbar that snaps to steps of 0.5 between 0 and
 * 4. Init finds the child widgets and shows the collapsed view with the current speed. Trigger
 * expands to the scrollbar, Logic_Update is polled each frame while it is open, and Over collapses
 * it again. Speed is written to the object while dragging, not on close.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEditorUIMapObjSpeed : BaseUnityObject
{

    public GameEditorUIMapObjManager m_Manager;
    public bool Enable;

    /// <summary>
    /// The last snapped speed; on release it puts the handle back on that step.
    /// </summary>
    private float CurValue;
    private Button m_Button;
    private RectTransform m_Scrollbar_bg;
    private Scrollbar m_Scrollbar;
    private Text m_Scrollbar_text;
    private RectTransform m_bg;
    private RectTransform m_bg_1;
    private Text m_bg_text;

    /// <summary>
    /// Must run before Trigger, which uses the widgets found here; the children Scrollbar_bg,
    /// Scrollbar, bg, bg_ and Text must exist.
    /// </summary>
    public void Init(GameEditorUIMapObjManager manager)
    {
        this.m_Manager = manager;
        this.Enable = false;
        m_Button = transform.GetComponent<Button>();
        m_Button.onClick.AddListener(delegate ()
        {
            Over();
        });

        m_Scrollbar_bg = transform.Find("Scrollbar_bg").GetComponent<RectTransform>();
        m_Scrollbar = transform.Find("Scrollbar").GetComponent<Scrollbar>();
        m_Scrollbar_text = m_Scrollbar.transform.Find("Sliding Area").Find("Handle").Find("Text").GetComponent<Text>();
        m_bg = transform.Find("bg").GetComponent<RectTransform>();
        m_bg_1 = transform.Find("bg_").GetComponent<RectTransform>();
        m_bg_text = transform.Find("Text").GetComponent<Text>();
        m_Scrollbar_bg.gameObject.SetActive(false);
        m_Scrollbar.gameObject.SetActive(false);
        m_bg.gameObject.SetActive(true);
        m_bg_1.gameObject.SetActive(false);
        m_bg_text.text = m_Manager.m_MapObj.Speed.ToString();
        CurValue = m_Manager.m_MapObj.Speed;
    }
    public void Trigger()
    {
        this.m_Button.onClick.AddListener(delegate ()
        {
            Over();
        });

        m_Scrollbar_bg.gameObject.SetActive(true);
        m_Scrollbar.gameObject.SetActive(true);
        m_bg.gameObject.SetActive(false);
        m_bg_1.gameObject.SetActive(true);
        this.Enable = true;
        CurValue = m_Manager.m_MapObj.Speed;   //不曾改变
        // The scrollbar's 0 to 1 range maps to speeds 0 to 4, so a speed of 2 puts the handle at
        // 0.5.
        m_Scrollbar.value = m_Manager.m_MapObj.Speed / 4f;
        m_Scrollbar_text.text = m_Manager.m_MapObj.Speed.ToString();
    }
    public bool Logic_Update()
    {
        if (!Enable)
        {
            return false;
        }

        if (Input.GetMouseButtonDown(0))
        {
            // A press on anything not tagged UISpeed closes the editor.
            if (!Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UISpeed.ToString()))
            {
                Over();
                return false;
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // On release the handle snaps to the chosen step; a speed of 1.5 puts it at 0.375.
            m_Scrollbar.value = CurValue /4f;  
        }
        else if (Input.GetMouseButton(0))
        {
            ReturnValue();
        }

        return Enable;
    }
    public void Over()   //离开页面输入数值，改变数据
    {
        m_Scrollbar_bg.gameObject.SetActive(false);
        m_Scrollbar.gameObject.SetActive(false);
        m_bg.gameObject.SetActive(true);
        m_bg_1.gameObject.SetActive(false);
        Enable = false;
        m_Button.onClick.RemoveAllListeners();
        m_Manager.SpeedButton_Over();
    }

    /// <summary>
    /// Rounds value times 4 to the nearest 0.5, with ties going down, and writes the result to the
    /// object and both labels. A value of 0.3 gives 1.2, which falls in the 1.25 band, so the speed
    /// becomes 1. Scrollbar values stay within 0 to 1, so the last band covers the top of the
    /// range.
    /// </summary>
    private void ReturnValue()
    {
        if (m_Scrollbar.value *4f <= 0.25f)
        {
            m_Manager.m_MapObj.Speed = 0f;
            m_bg_text.text = "0";
            m_Scrollbar_text.text = "0";
            CurValue = 0f;
        }
        else if (m_Scrollbar.value *4f <= 0.75f)
        {
            m_Manager.m_MapObj.Speed = 0.5f;
            m_bg_text.text = "0.5";
            m_Scrollbar_text.text = "0.5";
            CurValue = 0.5f;
        }
        else if (m_Scrollbar.value * 4f <= 1.25f)
        {
            m_Manager.m_MapObj.Speed = 1f;
            m_bg_text.text = "1";
            m_Scrollbar_text.text = "1";
            CurValue = 1f;
        }
        else if (m_Scrollbar.value * 4f <= 1.75f)
        {
            m_Manager.m_MapObj.Speed = 1.5f;
            m_bg_text.text = "1.5";
            m_Scrollbar_text.text = "1.5";
            CurValue = 1.5f;
        }
        else if (m_Scrollbar.value * 4f <= 2.25f)
        {
            m_Manager.m_MapObj.Speed = 2f;
            m_bg_text.text = "2";
            m_Scrollbar_text.text = "2";
            CurValue = 2f;
        }
        else if (m_Scrollbar.value * 4f <= 2.75f)
        {
            m_Manager.m_MapObj.Speed = 2.5f;
            m_bg_text.text = "2.5";
            m_Scrollbar_text.text = "2.5";
            CurValue = 2.5f;
        }
        else if (m_Scrollbar.value * 4f <= 3.25f)
        {
            m_Manager.m_MapObj.Speed = 3f;
            m_bg_text.text = "3";
            m_Scrollbar_text.text = "3";
            CurValue = 3f;
        }
        else if (m_Scrollbar.value * 4f <= 3.75f)
        {
            m_Manager.m_MapObj.Speed = 3.5f;
            m_bg_text.text = "3.5";
            m_Scrollbar_text.text = "3.5";
            CurValue = 3.5f;
        }
        else if (m_Scrollbar.value * 4f <= 4f)
        {
            m_Manager.m_MapObj.Speed = 4f;
            m_bg_text.text = "4";
            m_Scrollbar_text.text = "4";
            CurValue = 4f;
        }
    }
}
