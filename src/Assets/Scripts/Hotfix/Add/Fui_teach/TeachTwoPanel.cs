/*
 * Shows in-level teaching on the Jiaoxue_main_02 panel in two modes, chosen by SetPanelInfo. One
 * mode runs a step list from teaching group 4; the other shows a single prompt whose text key is
 * "teach_" plus a prop name. Each prompt types out one character per 0.05 seconds, and a touch
 * during typing shows it whole. A touch after typing advances to the next step or, with no step
 * list, closes. Closing clears the teaching flag and deactivates the GameObject instead of
 * destroying it.
 */
using System.Collections.Generic;
using FairyGUI;
using ZENDENOR;
using Spy.Z_Jiaoxue;

/// <summary>
/// 关卡内教学：道具说明与第四关引导
/// </summary>
public class TeachTwoPanel : FuiBaseSingleManager
{
	private SUI_Jiaoxue_main_02 m_panel;

	private List<Config_teach> m_teach;

	private int m_index;

	private string m_text;

	private int m_textIndex;

	private bool m_showFinish;

	public override void Init()
	{
		m_mainView = base.gameObject.AddComponent<UIPanel>();
		m_mainView.packageName = "Z_Jiaoxue";
		m_mainView.componentName = "Jiaoxue_main_02";
		m_mainView.fitScreen = FitScreen.FitSize;
		m_mainView.CreateUI();
		m_panel = (SUI_Jiaoxue_main_02)m_mainView.ui;
		SetRoot();
		m_panel.m_graph_touch.onClick.Set(NextTeach);
	}

	public void SetPanelInfo(TeachInside type)
	{
		switch (type)
		{
		case TeachInside.four:
			m_teach = NetConfigManager._teachManager.GetTeachGroupData(4);
			break;
		}
		m_index = 0;
		ShowFace();
	}

	public void SetPanelInfo(string propName)
	{
		TeachManager.GetInstance().m_teaching = true;
		// Clearing m_teach makes the next touch after typing close the panel instead of advancing
		// a step list.
		m_teach = null;
		m_panel.m_c1.selectedIndex = 0;
		ShowPrompt(GetString("teach_" + propName));
	}

	private void ShowFace()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			TeachManager.GetInstance().m_teaching = true;
			m_panel.m_c1.selectedIndex = m_teach[m_index].ctrl_index;
			m_panel.m_shou.m_t0.Play();
			ShowPrompt(GetString(m_teach[m_index].teach_text));
		}
		else
		{
			CloseTeach();
		}
	}

	private void ShowPrompt(string text)
	{
		m_text = text;
		m_textIndex = 0;
		m_showFinish = false;
		// Cancelling first stops an earlier prompt's typing from running alongside the new one.
		CancelInvoke("ShowText");
		InvokeRepeating("ShowText", 0f, 0.05f);
	}

	private void ShowText()
	{
		if (m_textIndex < m_text.Length)
		{
			m_textIndex++;
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = m_text.Substring(0, m_textIndex);
		}
		else
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
		}
	}

	private void NextTeach()
	{
		if (!m_showFinish)
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = m_text;
			return;
		}
		m_index++;
		if (m_teach == null)
		{
			CloseTeach();
		}
		else
		{
			ShowFace();
		}
	}

	private void CloseTeach()
	{
		CancelInvoke("ShowText");
		TeachManager.GetInstance().m_teaching = false;
		base.gameObject.SetActive(false);
	}
}
