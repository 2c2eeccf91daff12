/*
 * Tutorial overlay for the Jiaoxue_main_01 view that loads teach group 1 or 10 and walks through
 * its rows from row 4. Every step types the row's text character by character into four text
 * fields, and ShowFace switches on the row's ctrl_index to choose the controller page and the
 * handler that ends the step. Some handlers advance straight away, some first finish an animation
 * and enter chapter 0, and some enter a level and hide the panel. NextTeach increments the step
 * and closes the panel once the rows run out. OnClosePanel uploads progress only for the
 * TeachOut.two flow, clears the teaching flag and destroys the panel.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ZENDENOR;
using Spy.Z_Jiaoxue;

public class TeachOnePanel : FuiBaseSingleManager
{
	private SUI_Jiaoxue_main_01 m_Main;

	private List<Config_teach> m_teach;

	private TeachOut m_type;

	private bool m_textIsOk;

	private bool m_isLongTouch;

	private int m_textIndex;

	/// <summary>
	/// Starting step; SetPanelInfo resets it to 4 on every call.
	/// </summary>
	private int m_index = 4;

	public override void Init()
	{
		// Raised on creation; OnClosePanel lowers it again.
		TeachManager.GetInstance().m_teaching = true;
		m_mainView = base.gameObject.AddComponent<UIPanel>();
		m_mainView.packageName = "Z_Jiaoxue";
		m_mainView.componentName = "Jiaoxue_main_01";
		m_mainView.fitScreen = FitScreen.FitSize;
		m_mainView.CreateUI();
		m_Main = (SUI_Jiaoxue_main_01)m_mainView.ui;
		SetRoot();
		BindEvent();
		// Sets the prompt text right away, before SetPanelInfo picks a group.
		m_Main.m_font_prompt.text = GetString("notice_193");
	}

	private void BindEvent()
	{
		m_Main.m_Jiaoxue_zhiwen.onClick.Add(PlayAni);
	}

	private void PlayAni()
	{
		// Removes itself first, so only the first click starts the animation; NextTeach runs when
		// t1 completes.
		m_Main.m_Jiaoxue_zhiwen.onClick.Remove(PlayAni);
		m_Main.m_Jiaoxue_zhiwen.m_t0.Stop();
		m_Main.m_Jiaoxue_zhiwen.m_t1.Play(delegate
		{
			NextTeach();
		});
	}

	private void IsLongTouch()
	{
		m_isLongTouch = true;
	}

	private void OnTouchEnd()
	{
		// Without a long touch, restores the looping t0 animation in place of t1.
		if (!m_isLongTouch)
		{
			m_Main.m_Jiaoxue_zhiwen.m_t1.Stop();
			m_Main.m_Jiaoxue_zhiwen.m_t0.Play();
		}
	}

	public override void OnClosePanel()
	{
		if (m_type == TeachOut.two)
		{
			// Only the TeachOut.two flow reports progress, with no callback, so nothing waits for
			// the server reply.
			TeachManager.GetInstance().UpLoadTeachData((CallBack_0)null);
		}
		TeachManager.GetInstance().m_teaching = false;
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void SetPanelInfo(TeachOut type)
	{
		m_index = 4;
		m_type = type;
		// Types other than one and two leave m_teach as it was; with no group, ShowPrompt and
		// ShowFace do nothing.
		switch (type)
		{
		case TeachOut.one:
			m_teach = NetConfigManager._teachManager.GetTeachGroupData(1);
			break;
		case TeachOut.two:
			JumpToTeachLevel();
			m_teach = NetConfigManager._teachManager.GetTeachGroupData(10);
			break;
		}
		FuiController.ui_LevelMode.EnterChapter(0);
		ShowPrompt();
		ShowFace();
	}

	private void ShowPrompt()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			m_textIsOk = false;
			m_textIndex = 0;
			InvokeRepeating("ShowText", 0f, 0.05f);
		}
	}

	private void ShowText()
	{
		// Every 0.05 s adds one character and mirrors the same substring into all four text
		// fields; m_textIsOk becomes true only when the full length is shown.
		if (m_textIndex < GameStringManager.GetString(m_teach[m_index].teach_text).Length)
		{
			m_textIndex++;
			string text = GameStringManager.GetString(m_teach[m_index].teach_text).Substring(0, m_textIndex);
			m_Main.m_font_01.text = text;
			m_Main.m_Jiaoxue_dhk.m_font_01.text = text;
			m_Main.m_teach.m_teach.m_font_01.text = text;
			m_Main.m_mailtext.text = text;
		}
		else
		{
			m_textIsOk = true;
			CancelInvoke("ShowText");
		}
	}

	private void ShowFace()
	{
		if (m_teach == null || m_teach.Count <= m_index)
		{
			return;
		}
		m_Main.m_c1.selectedIndex = m_teach[m_index].ctrl_index;
		// Dispatches on the row's ctrl_index, so the configuration rather than the step number
		// picks the interaction; values outside 0 to 6 only change the page.
		switch (m_teach[m_index].ctrl_index)
		{
		case 0:
			m_Main.m_graph_touch.onClick.Set(NextTeach);
			if (m_index == 0)
			{
				m_Main.m_Jiaoxue_zhiwen.m_t1.Stop();
				m_Main.m_Jiaoxue_zhiwen.m_t0.Play();
				m_Main.m_graph_touch.visible = false;
			}
			else if (m_index == 1)
			{
				m_Main.m_Jiaoxue_zhiwen.m_t0.Stop();
				m_Main.m_graph_touch.visible = true;
			}
			break;
		case 1:
			if (m_index == 2)
			{
				m_Main.m_hand.visible = false;
				m_Main.m_mailtext.visible = false;
				// The hand appears and starts its loop only after the t0 animation has finished.
				m_Main.m_youjian.m_t0.Play(delegate
				{
					m_Main.m_hand.visible = true;
					m_Main.m_hand.m_t0.Play();
				});
				m_Main.m_graph_touch.onClick.Set(PlayOpenEmail);
				m_Main.m_graph_touch.visible = true;
			}
			else if (m_index == 3)
			{
				m_Main.m_youjian.m_t0.Stop();
				m_Main.m_hand.visible = false;
				m_Main.m_mailtext.visible = true;
				m_Main.m_graph_touch.visible = true;
				m_Main.m_graph_touch.onClick.Set(PlayTwoAni);
			}
			break;
		case 2:
			m_Main.m_shou.m_t0.Play();
			m_Main.m_graph_touch.visible = false;
			// Entering a level hides this panel instead of advancing, so the step stays at its
			// current index.
			m_Main.m_shou.onClick.Set(TeachOneLevel);
			break;
		case 3:
			m_Main.m_shou.m_t0.Play();
			m_Main.m_graph_touch.visible = true;
			m_Main.m_shou.onClick.Set(TeachOneLevel);
			break;
		case 4:
			m_Main.m_shou.m_t0.Play();
			m_Main.m_graph_touch.visible = true;
			m_Main.m_graph_touch.onClick.Set(NextTeach);
			break;
		case 5:
			m_Main.m_shou.m_t0.Play();
			m_Main.m_graph_touch.visible = false;
			m_Main.m_shou.onClick.Set(TeachFourLevel);
			break;
		case 6:
			m_Main.m_graph_touch.visible = true;
			break;
		}
	}

	private void PlayTwoAni()
	{
		// First tap while typing shows the full text at once; a tap after that plays t1 and then
		// TeachLevel.
		if (m_textIsOk)
		{
			m_Main.m_t1.Play(TeachLevel);
			return;
		}
		CancelInvoke("ShowText");
		m_textIsOk = true;
		string text = GetString(m_teach[m_index].teach_text);
		m_Main.m_font_01.text = text;
		m_Main.m_Jiaoxue_dhk.m_font_01.text = text;
		m_Main.m_teach.m_teach.m_font_01.text = text;
		m_Main.m_mailtext.text = text;
	}

	private void PlayOpenEmail()
	{
		m_Main.m_hand.visible = false;
		// Swaps in an empty handler so taps during the opening animation cannot trigger a second
		// transition.
		m_Main.m_graph_touch.onClick.Set(NullEvent);
		m_Main.m_youjian.m_openAni.Play(TeachLevel);
		m_Main.m_youjian.m_t0.Stop();
		m_Main.m_hand.visible = false;
		m_Main.m_graph_touch.visible = false;
	}

	private void NullEvent()
	{
	}

	/// <summary>
	/// Unlike TeachFourPanel, advancing does not wait for the text to finish typing.
	/// </summary>
	private void NextTeach()
	{
		m_index++;
		ShowPrompt();
		ShowFace();
		if (m_teach != null)
		{
			// Closes once the index reaches the row count; the preceding ShowPrompt and ShowFace
			// calls do nothing at that index.
			if (m_index >= m_teach.Count)
			{
				OnClosePanel();
			}
		}
		else
		{
			OnClosePanel();
		}
	}

	private void OnTouch()
	{
		m_Main.m_Jiaoxue_zhiwen.m_t0.Stop();
		m_Main.m_Jiaoxue_zhiwen.m_t1.Play();
	}

	protected void JumpToTeachLevel()
	{
		FuiController.ui_LevelMode.EnterChapter(0);
	}

	private void TeachLevel()
	{
		// Returns to chapter 0 before the next step's prompt appears.
		JumpToTeachLevel();
		NextTeach();
	}

	private void TeachOneLevel()
	{
		UnityEngine.Debug.Log("one");
		FuiController.ui_LevelMode.EnterLevel(0);
		// The panel is only deactivated, so TeachManager can show it again with SetActive(true).
		base.gameObject.SetActive(value: false);
	}

	private void TeachTwoLevel()
	{
		UnityEngine.Debug.Log("two");
		FuiController.ui_LevelMode.EnterLevel(1);
		base.gameObject.SetActive(value: false);
	}

	private void TeachThreeLevel()
	{
		UnityEngine.Debug.Log("three");
		FuiController.ui_LevelMode.EnterLevel(2);
		base.gameObject.SetActive(value: false);
	}

	private void TeachFourLevel()
	{
		UnityEngine.Debug.Log("four");
		FuiController.ui_LevelMode.EnterLevel(3);
		base.gameObject.SetActive(value: false);
	}
}
