/*
 * Global static flags: a debug switch, four one-shot initialization flags and an interstitial ad
 * counter. Assigning any value to InsertADCount only increments the hidden count, and the assigned
 * value is ignored. Every fifth counted assignment shows an interstitial if ads are enabled, then
 * resets the count to zero.
 */
using UnityEngine;

public class GameStaticSign
{
    public static bool Test = false;//调试模式：游戏打包发布时，改成false

    public static int InsertADCount
    {
        get { return InsertADCount_; }
        set
        {
            //剧情模式
            if (GamePlayManager.playMode == enPlayMode.story && GameStoryData.m_Chapter_Data != null)
            {
                //序章出现次数
                if (GameStoryData.m_Chapter_Data.chapter_id == 3001001)
                {
                    return;
                }
            }
            InsertADCount_++;
            Debug.Log("InsertADCount_" + InsertADCount_);
            if (InsertADCount_ >= 5)
            {
                if (GameGate.AdOpen)
                {
                    //测试打点
                    GameEventLog.Video(GameEventLog.Video_Type.Insertvideo, "0", 0, "0");
                    //测试打点
                    GameGetDataManager.ShowInsertAd();
                }
                InsertADCount_ = 0;
            }
        }
    }
    private static int InsertADCount_ = 0;

    #region 只初始化一次
    public static bool UIScene_FirstInit_UI = true;
    public static bool UIScene_FirstInit_Editor = true;
    public static bool UIScene_FirstInit_Level = true;
    public static bool UIScene_FirstInit_Player = true;
    #endregion
}
