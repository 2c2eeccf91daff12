/*
 * Runs teaching group 6 as a series of dialog steps over a pointing hand. Init builds the
 * Jiaoxue_main_05 panel and shows step 0. Each step types its text one character every 0.05
 * seconds through ShowText and sets the face through controller c1. A click on the hand or the
 * dialog either finishes the typing or, once typing is done, moves to the next step. After the
 * last step the panel clears TeachManager's teaching flag and destroys itself.
 */
using System.Collections.Generic;
using FairyGUI;
using ZENDENOR;
using Spy.Z_Jiaoxue;

/// <summary>
/// 主界面教学：指向剧情按钮
/// </summary>
public class TeachSixPanel : FuiBaseSingleManager
{
	private SUI_Jiaoxue_main_05 m_panel;

	private List<Config_teach> m_teach;

	private int m_index;

	private int m_textIndex;

	private bool m_showFinish;

	public override void Init()
	{
		TeachManager.GetInstance().m_teaching = true;
		m_teach = NetConfigManager._teachManager.GetTeachGroupData(6);
		m_mainView = base.gameObject.AddComponent<UIPanel>();
		m_mainView.packageName = "Z_Jiaoxue";
		m_mainView.componentName = "Jiaoxue_main_05";
		m_mainView.fitScreen = FitScreen.FitSize;
		m_mainView.CreateUI();
		m_panel = (SUI_Jiaoxue_main_05)m_mainView.ui;
		SetRoot();
		m_panel.m_shou.onClick.Set(NextTeach);
		m_panel.m_teach.onClick.Set(NextTeach);
		m_panel.m_shou.m_t0.Play();
		ShowPrompt();
		ShowFace();
	}

	private void ShowPrompt()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			m_textIndex = 0;
			m_showFinish = false;
			InvokeRepeating("ShowText", 0f, 0.05f);
		}
	}

	private void ShowText()
	{
		string text = GameStringManager.GetString(m_teach[m_index].teach_text);
		if (m_textIndex < text.Length)
		{
			// A 40-character text needs 40 ticks, about two seconds, plus one more tick to notice
			// the end.
			m_textIndex++;
			m_panel.m_teach.m_font_01.text = text.Substring(0, m_textIndex);
		}
		else
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
		}
	}

	private void ShowFace()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			m_panel.m_c1.selectedIndex = m_teach[m_index].ctrl_index;
		}
	}

	private void NextTeach()
	{
		if (m_showFinish)
		{
			m_index++;
			ShowPrompt();
			ShowFace();
			if (m_teach == null || m_index >= m_teach.Count)
			{
				CancelInvoke("ShowText");
				TeachManager.GetInstance().m_teaching = false;
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		else
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
			m_panel.m_teach.m_font_01.text = GameStringManager.GetString(m_teach[m_index].teach_text);
		}
	}
}
