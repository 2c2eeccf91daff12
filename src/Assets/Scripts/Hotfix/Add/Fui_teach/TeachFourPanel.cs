/*
 * Runs an eleven-step-style tutorial overlay driven by the configuration rows of teach group 11,
 * where m_index selects both the row whose text is typed out and the interaction that ends the
 * step. ShowPrompt starts a repeating ShowText that reveals the prompt one character every 0.05 s,
 * and ShowFace sets the controller page and binds which touch advances. NextTeach is the single
 * advance path: a tap during typing only completes the text, a later tap moves on. Steps 4 and 6
 * give input back to the world editor and advance from a drag callback or a prop click. Once the
 * index runs past the rows, it ends teaching, uploads status 5 and re-enables the editor's event
 * system and map objects.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ZENDENOR;
using UnityEngine;

public class TeachFourPanel : FuiBaseSingleManager
{
	private Spy.Z_Jiaoxue.SUI_Jiaoxue_main_03 m_panel;

	/// <summary>
	/// Current step, used as an index into m_teach and as the case key in ShowFace.
	/// </summary>
	private int m_index;

	private List<Config_teach> m_teach;

	private GameObject m_eventSystem;

	/// <summary>
	/// False while ShowText is still typing the current prompt; NextTeach reads it to decide
	/// between completing the text and advancing.
	/// </summary>
	private bool m_showFinish;

	/// <summary>
	/// Number of prompt characters currently shown; reset to 0 for each step.
	/// </summary>
	private int m_textIndex;

	/// <summary>
	/// Last world position reported by the drag callback at step 4.
	/// </summary>
	private Vector3 m_objPos = Vector3.zero;

	public override void Init()
	{
		// Set before anything else so other systems see a tutorial in progress; NextTeach clears
		// it when the last step is passed.
		TeachManager.GetInstance().m_teaching = true;
		m_teach = NetConfigManager._teachManager.GetTeachGroupData(11);
		m_mainView = base.gameObject.AddComponent<UIPanel>();
		m_mainView.packageName = "Z_Jiaoxue";
		m_mainView.componentName = "Jiaoxue_main_03";
		m_mainView.fitScreen = FitScreen.FitSize;
		m_mainView.CreateUI();
		m_panel = (Spy.Z_Jiaoxue.SUI_Jiaoxue_main_03)m_mainView.ui;
		SetRoot();
		ShowPrompt();
		ShowFace();
		m_panel.m_shou.m_t0.Play();
		m_panel.m_shou_3.m_t0.Play();
		m_panel.m_shou_4.m_t0.Play();
		m_panel.m_con_circle.m_t0.Play();
		m_panel.m_con_circle2.m_t0.Play();
		// The editor's world input and map objects are switched off only after this one-second
		// delay, so m_eventSystem stays null until then and the step cases that test it skip their
		// event-system calls.
		Invoke("FindEventSystem", 1f);
	}

	private void SetMapObj(bool active)
	{
		int count = GameEditorManager.GetInstance().m_MapObjList.Count;
		// Toggles every object in the editor's map object list, walking from the end.
		for (int num = count - 1; num >= 0; num--)
		{
			GameEditorManager.GetInstance().m_MapObjList[num].gameObject.SetActive(active);
		}
	}

	private void FindEventSystem()
	{
		GameEditorManager.GetInstance().m_UIWorld.Enable = false;
		m_eventSystem = GameObject.Find("UIWorld/EventSystem");
		if (m_eventSystem != null)
		{
			m_eventSystem.SetActive(false);
		}
		SetMapObj(false);
	}

	private void ShowFace()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			m_panel.m_c1.selectedIndex = m_teach[m_index].ctrl_index;
			// Cases follow the step number, not the row's ctrl_index; onClick.Set replaces the
			// previous handler, so each step has exactly one graph_touch action.
			switch (m_index)
			{
			case 0:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 1:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 2:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 3:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 4:
				if (m_eventSystem != null)
				{
					m_eventSystem.SetActive(true);
					GameEditorManager.GetInstance().m_UIWorld.HideUpButton(false);
				}
				GameEditorManager.GetInstance().m_UIWorld.Enable = true;
				// Subscribes with += so DragSuccess runs when the editor reports a drop; case 5
				// sets the delegate to null, which removes this and any other subscriber.
				GameEditorManager.GetInstance().m_UIWorld.m_teachCall += DragSuccess;
				m_panel.m_graph_touch.visible = false;
				break;
			case 5:
				if (m_eventSystem != null)
				{
					m_eventSystem.SetActive(false);
				}
				GameEditorManager.GetInstance().m_UIWorld.Enable = false;
				GameEditorManager.GetInstance().m_UIWorld.m_teachCall = null;
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 6:
				if (m_eventSystem != null)
				{
					m_eventSystem.SetActive(true);
				}
				GameEditorManager.GetInstance().m_UIWorld.Enable = true;
				m_panel.m_graph_touch.visible = false;
				// Add rather than Set is used here, so the prop_touch listener is kept on top of
				// any already attached.
				m_panel.m_prop_touch.onClick.Add(NextTeach);
				break;
			case 7:
				if (m_eventSystem != null)
				{
					m_eventSystem.SetActive(false);
					GameEditorManager.GetInstance().m_UIWorld.HideUpButton(true);
				}
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 8:
				m_panel.m_graph_touch.visible = true;
				// Step 8 saves the editor state with an empty name before advancing.
				m_panel.m_graph_touch.onClick.Set(OnSaveClick);
				break;
			case 9:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			case 10:
				m_panel.m_graph_touch.visible = true;
				m_panel.m_graph_touch.onClick.Set(NextTeach);
				break;
			}
		}
	}

	protected void DragSuccess(Vector3 vec)
	{
		m_objPos = vec;
		NextTeach();
	}

	private void OnSaveClick()
	{
		GameEditorManager.GetInstance().Save(string.Empty);
		NextTeach();
	}

	private void ShowPrompt()
	{
		if (m_teach != null && m_teach.Count > m_index)
		{
			m_showFinish = false;
			m_textIndex = 0;
			InvokeRepeating("ShowText", 0f, 0.05f);
		}
	}

	private void ShowText()
	{
		// Fetches the localized string each tick; a 20-character prompt finishes after about 20
		// ticks, roughly one second.
		if (m_textIndex < GameStringManager.GetString(m_teach[m_index].teach_text).Length)
		{
			m_textIndex++;
			string text = GameStringManager.GetString(m_teach[m_index].teach_text).Substring(0, m_textIndex);
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = text;
		}
		else
		{
			m_showFinish = true;
			CancelInvoke("ShowText");
		}
	}

	private void NextTeach()
	{
		// Steps 4 and 6 advance from a drag or prop click, so they skip the text-finished check.
		if (m_showFinish || m_index == 4 || m_index == 6)
		{
			m_index++;
			// ShowPrompt and ShowFace are called before the end check; both do nothing once
			// m_index equals m_teach.Count, so the final call is harmless.
			ShowPrompt();
			ShowFace();
			if (m_teach != null)
			{
				if (m_index >= m_teach.Count)
				{
					TeachManager.GetInstance().m_teaching = false;
					CancelInvoke("ShowText");
					OnClosePanel();
					// Reports tutorial 5 as done; TeachManager only sends it when its progress
					// table has at least five entries.
					TeachManager.GetInstance().UpLoadTeachData(5);
					if (m_eventSystem != null)
					{
						m_eventSystem.SetActive(true);
					}
					SetMapObj(true);
				}
			}
			else
			{
				TeachManager.GetInstance().m_teaching = false;
				CancelInvoke("ShowText");
				OnClosePanel();
				if (m_eventSystem != null)
				{
					m_eventSystem.SetActive(true);
				}
				SetMapObj(true);
			}
		}
		else
		{
			// First tap while typing: stops the timer and shows the whole prompt, so the next tap
			// advances. Example: after 5 ticks of a 20-character text, this jumps straight to all
			// 20.
			m_showFinish = true;
			CancelInvoke("ShowText");
			m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = GameStringManager.GetString(m_teach[m_index].teach_text);
		}
	}
}
