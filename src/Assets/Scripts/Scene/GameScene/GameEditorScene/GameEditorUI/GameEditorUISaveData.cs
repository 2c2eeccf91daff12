/*
 * Sets up one save-list entry: it shows the save's level name and wires its button to
 * GameEditorManager.Load in edit mode, or to destroying the owning list in play mode.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUISaveData : MonoBehaviour
{
    private GameEditorUISaveDataList m_Manager;
    //初始化
    //true is edit, false is player
    public void Init(GameEditorUISaveDataList manager, MapDirData data, bool EditorOrPlay)
    {
        m_Manager = manager;
        transform.Find("Text").GetComponent<Text>().text = data.mp.lvname;
        if (EditorOrPlay)
        {
            transform.GetComponent<Button>().onClick.AddListener(CallBack_Editor);
        }
        else
        {
            transform.GetComponent<Button>().onClick.AddListener(CallBack_Play);
        }
    }

    //按钮回调
    public void CallBack_Editor()
    {
        GameEditorManager.Load();
    }
    public void CallBack_Play()
    {
        // The entry sits under the list's content, so this removes the entry as well.
        Destroy(m_Manager.gameObject);
    }
}
