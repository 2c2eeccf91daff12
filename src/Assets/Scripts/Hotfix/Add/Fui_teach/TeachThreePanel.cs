/*
 * Runs teaching group 2 for the first level on the Jiaoxue_main_02 panel, with two hand animations
 * and one touch area. Step text types out at 0.05 seconds per character, and a touch during typing
 * shows it whole. A touch after typing hides the dialog, except on the last step, where it ends
 * the lesson. Moving on to the next step is left to callers of the public NextTeach.
 */
using System.Collections.Generic;
using FairyGUI;
using ZENDENOR;
using Spy.Z_Jiaoxue;

/// <summary>
/// 第一关教学：滑动移动，过关后进入下一步
/// </summary>
public class TeachThreePanel : FuiBaseSingleManager
{
	private SUI_Jiaoxue_main_02 m_panel;

	private List<Config_teach> m_teach;

	private int m_index;

	private int m_textIndex;

	private bool m_showFinish;

	public override void Init()
	{
		TeachManager.GetInstance().m_teaching = true;
		m_teach = NetConfigManager._teachManager.GetTeachGroupData(2);
		m_mainView = base.gameObject.AddComponent<UIPanel>();
		m_mainView.packageName = "Z_Jiaoxue";
		m_mainView.componentName = "Jiaoxue_main_02";
		m_mainView.fitScreen = FitScreen.FitSize;
		m_mainView.CreateUI();
		m_panel = (SUI_Jiaoxue_main_02)m_mainView.ui;
		SetRoot();
		m_panel.m_graph_touch.onClick.Set(OnTouch);
		m_panel.m_shou_1.m_t1.Play();
		m_panel.m_shou_2.m_t0.Play();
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
			m_textIndex++;
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = text.Substring(0, m_textIndex);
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

	private void OnTouch()
	{
		if (m_showFinish && m_index + 1 >= m_teach.Count)
		{
			NextTeach();
		}
		else if (m_showFinish)
		{
			// Only the dialog hides; the step stays current until NextTeach is called from
			// outside.
			m_panel.m_Jiaoxue_dhk_main.visible = false;
		}
		else
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = GameStringManager.GetString(m_teach[m_index].teach_text);
		}
	}

	public void NextTeach()
	{
		CancelInvoke("ShowText");
		m_index++;
		if (m_teach != null && m_index < m_teach.Count)
		{
			// Re-enables the GameObject and the dialog before the next prompt is typed.
			base.gameObject.SetActive(true);
			m_panel.m_Jiaoxue_dhk_main.visible = true;
			ShowPrompt();
			ShowFace();
		}
		else
		{
			TeachManager.GetInstance().m_teaching = false;
			// Example: with three steps, NextTeach from step 2 makes m_index 3, which ends the
			// lesson here.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
