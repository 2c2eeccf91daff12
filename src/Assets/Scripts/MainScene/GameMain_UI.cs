/*
 * Main menu button wiring: Init registers this object as the window root, finds the Editor, Play
 * and GameOver child buttons and attaches their handlers. Editor switches to the editor scene,
 * Play opens the save list for play, and GameOver quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 初始化数据
/// </summary>
public class GameMainUIManager : BaseUnityObject
{
    public Button m_Editor;
    public Button m_Play;
    public Button m_GameOver;

    public void Init()
    {
        GameWindowUI.SetRoot(gameObject);
        m_Editor = transform.Find("Editor").GetComponent<Button>();
        m_Play = transform.Find("Play").GetComponent<Button>();
        // Listeners are added on each call, so calling Init twice makes every button fire its
        // handler twice.
        m_Editor.onClick.AddListener(EditorButtonCallBack);
        m_Play.onClick.AddListener(PlayButtonCallBack);

        #region 休闲模式按钮，非休闲模式不设置
        m_GameOver = transform.Find("GameOver").GetComponent<Button>();
        m_GameOver.onClick.AddListener(GameOverButtonCallBack);
        #endregion
    }

    /// <summary>
    /// 进入编辑器
    /// </summary>
    private void EditorButtonCallBack()
    {
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.EditorScene);
    }

    /// <summary>
    /// 尝试游玩
    /// </summary>
    void PlayButtonCallBack()
    {
        GameWindowUI.CreateUI(GameWindowUI.UITag.SaveDataList_Play);
    }

    /// <summary>
    /// 退出
    /// </summary>
    private void GameOverButtonCallBack()
    {
        Application.Quit();
    }
}
