/*
 * Main UI scene entry: Start plays the menu music, restores the screen for the state stored in
 * GameUIData.Tag, then opens the chit panel, which OnDestroy closes. Player and shop data are set
 * up only on the first entry. The editor and level screens run StartInit only the first time;
 * later entries reopen them and set progress to 100. Returning from gameplay instead reopens the
 * UI scene and refreshes the create or level screen.
 */
using UnityEngine;

/// <summary>
/// 初始化数据
/// </summary>
public class GameMainManager : BaseUnityObject
{
    /// <summary>
    /// 从游戏界面返回编辑界面的时候的回调
    /// </summary>
    public static CallBack_0 m_ReturnEditor_CallBack;

    void Start()
    {
        AudioManager.Instance.PlayBG("Bgm_menu");
        Init();
        FuiController.OpenChit();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void Init()
    {
        //只初始化一次
        if (GameStaticSign.UIScene_FirstInit_Player)
        {
            GameStaticSign.UIScene_FirstInit_Player = false;
            FuiController.ui_LevelMode.InitPlayerData();
            FuiController.ui_CreateMode.InitShopData();
        }
        if (TeachManager.m_isOpen)
        {
            TeachManager.GetInstance().CreateTeachTwo();
        }
        switch (GameUIData.Tag)
        {
            case GameUITag.EditorMode:
                if (GameStaticSign.UIScene_FirstInit_Editor)
                {
                    GameStaticSign.UIScene_FirstInit_Editor = false;
                    FuiController.OpenCreateMode(false);
                    FuiController.ui_CreateMode.StartInit();
                }
                else
                {
                    FuiController.OpenCreateMode(false);
                    FuiController.SetProgressLoadingValue(100);
                }
                break;
            case GameUITag.LevelMode:
                if (GameStaticSign.UIScene_FirstInit_Level)
                {
                    GameStaticSign.UIScene_FirstInit_Level = false;
                    FuiController.OpenLevelMode();
                    FuiController.ui_LevelMode.StartInit();
                    if (TeachManager.m_isOpen)
                    {
                        TeachManager.GetInstance().TeachStartOut();
                    }
                }
                else
                {
                    FuiController.OpenLevelMode();
                    FuiController.SetProgressLoadingValue(100);
                }
                break;
            case GameUITag.ReturnEditor:
                FuiController.OpenUIScene();
                // The callback stored before leaving gameplay is handed to the create-mode
                // refresh.
                FuiController.FlushCreateMode(m_ReturnEditor_CallBack);
                break;
            case GameUITag.ReturnLevel:
                FuiController.OpenUIScene();
                FuiController.ui_LevelMode.Flush();
                break;
        }
        // Cleared on every Init, so the callback serves one return only, and any other state
        // discards it.
        m_ReturnEditor_CallBack = null;
    }

    void OnDestroy()
    {
        FuiController.CloseChit();
    }
}
