/*
 * Drives a save or load dialog: Init finds the input field and two buttons, then labels and wires
 * the confirm button by tag, while the cancel button destroys the dialog. On save, empty input
 * pops a warning. Otherwise the text is compared with each listed save's mapid: a match opens a
 * confirm popup that calls save, and a new name calls save and closes the dialog. Load defers to
 * GameEditorManager.Load.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUISaveWindow : BaseUnityObject
{
    //tag
    public enum myTag
    {
        //保存
        Save,
        //加载
        Load
    }

    //输入框
    private InputField m_InputField;
    //确认键
    private Button m_TrueButton;
    //取消键
    private Button m_FalseButton;

    //初始化
    public void Init(myTag tag)
    {
        //获取控件
        m_InputField = transform.Find("Panel").Find("InputField").GetComponent<InputField>();
        m_TrueButton = transform.Find("Panel").Find("True").GetComponent<Button>();
        m_FalseButton = transform.Find("Panel").Find("False").GetComponent<Button>();

        // Cancel is wired the same way for both tags; only the confirm button's caption and
        // listener depend on the tag.
        m_FalseButton.onClick.AddListener(FalseCallBack);

        switch (tag)
        {
            case myTag.Save:
                m_TrueButton.transform.Find("Text").GetComponent<Text>().text = "保存";
                m_TrueButton.onClick.AddListener(SaveCallBack);
                break;
            case myTag.Load:
                m_TrueButton.transform.Find("Text").GetComponent<Text>().text = "加载";
                m_TrueButton.onClick.AddListener(LoadCallBack);
                break;
            default:
                break;
        }
    }
    private void SaveCallBack()
    {
        if (m_InputField.text == string.Empty)
        {
            GameWindowUI.CreateWindos("不能为空", null);
            return;
        }
        //存档存在判断
        //存档名字存在，是否Tip
        //新的重新建存档
        //有则覆盖

        List<MapDirData> datalist = GameEditorManager.LoadSaveList();

        bool exist = false;

        for (int i = 0; i < datalist.Count; i++)
        {
            // The loop keeps scanning after a match; exist only records whether any save shares
            // the name.
            if (datalist[i].mp.mapid == m_InputField.text)
            {
                exist = true;
            }
        }

        if (exist)
        {
            GameWindowUI.CreateWindos("存档名字重复，需要覆盖么？", new CallBack_0(save));
        }
        else
        {
            save();
            Destroy(gameObject);
        }
    }
    private void save()
    {
        GameWindowUI.CreateWindos("已存储", null);
    }
    private void LoadCallBack()
    {
        GameEditorManager.Load();
    }
    private void FalseCallBack()
    {
        Destroy(gameObject);
    }
}
