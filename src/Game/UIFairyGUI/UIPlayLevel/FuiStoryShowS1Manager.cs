/*
 * Plays a story intro: on open it types the story text out one character at a time with a click
 * sound. A tap either finishes the text at once or, once the text is complete, switches to the
 * main scene. The two coroutines and the tap handler share m_Break, which marks the text as
 * complete and stops both loops; m_Jump lets the scene change run only once.
 */
using Spy.Z_Loading;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 故事过场（bossloading）S1 界面管理器
/// </summary>
public class FuiStoryShowS1Manager : FuiBaseSingleManager
{
    private SUI_BLoading_main m_Main;
    private FairyGUI.GTextField m_Text;
    private bool m_Break = false;
    private bool m_Jump = false;
    private int m_ByteCountSign = 0;
    string str = "In 2XXX, with rapid technology development and less resource in Thira Planet, the world situation iss becoming worse. War is on the verge of breaking out. # 'New Engergy R&D Center' has succussfully developed a kind of new energy with 'Z Core'as its code. Z Core has great possibility of taking place of nuclear, and also it is safe. It means nuclear crisis is about to sovled. # However, a unknown mility force, 'Agkistrodon', has occupied the island where 'New Energy R&D Center' is located and attempted to steal 'Z Core'. # In order to rescue the hostages and get back of 'Z Core', the agents from countries who have passed all the tough tests and 'Spying' virtue tests are eligible to sneak into the island. No time for waste, let's start now!#";

    public override void Init()
    {
        //初始化
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Loading";
        m_mainView.componentName = "BLoading_main";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();

        //将本次界面管理器加入管理
        m_Main = (SUI_BLoading_main)m_mainView.ui;
        SetRoot();

        m_Main.m_c1.SetSelectedIndex(1);
        m_Text = m_Main.m_font_01;

        m_Main.m_NullButton.onClick.Add(OnClick_Button);
    }

    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
        // A localized text replaces the built-in story only when the lookup returns something
        // other than the key itself; the tap handler then uses the same text.
        string temp = GetString("notice_78");
        if (temp != "notice_78")
        {
            str = temp;
        }
        StartCoroutine(StringCounter(str));
        AudioManager.Instance.PlayBG("Bgm_menu");
        FuiController.SetProgressLoadingValue(100);
        StartCoroutine(PlayAudio());
        m_Main.m_t0.Play();
    }

    public void SetText(string str)
    {
        if (m_Break)
        {
            return;
        }
        m_Text.text = str;
    }

    IEnumerator StringCounter(string maxstr)
    {
        string TempStr = "";
        // Each '#' gets a space after it and is shown as two line breaks, so "A#B" types out as A,
        // a blank line, then " B".
        maxstr = maxstr.Replace("#", "# ");
        while (TempStr.Length < maxstr.Length && !m_Break)
        {
            string TempNeed = "";
            char _char = maxstr[TempStr.Length];
            TempNeed = _char + "";
            if(_char == '#'){
                TempNeed = "\n\n";
            }
            TempStr += TempNeed;
                        SetText(TempStr);
            // Waits about four frames' time per character, e.g. 4 × 0.0167 s ≈ 0.067 s at 60
            // frames per second.
            yield return new WaitForSeconds(Time.deltaTime * 4);
        }
        m_Break = true;
    }
    IEnumerator PlayAudio()
    {
        while (!m_Break)
        {
            AudioManager.Instance.Play("btn_enter", 0.5f);
            // Click sound every eight frames' time until the text is complete.
            yield return new WaitForSeconds(Time.deltaTime * 8);
        }
    }

    private void OnClick_Button()
    {
        if (!m_Break)
        {
            // SetText must run before m_Break is set, because SetText ignores text once m_Break is
            // true.
            string tempstr = str.Replace("#","\n\n");
            SetText(tempstr);
            m_Break = true;
        }else if(!m_Jump){
            m_Jump = true;
            GameSceneController.ExchangeScene(GameSceneController.SceneTag.MainScene);
            OnClosePanel();
        }
    }
    public override void OnClosePanel()
    {
        base.OnClosePanel();
    }
}
