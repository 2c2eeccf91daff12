/*
 * Singleton MonoBehaviour that decides which tutorial panel to show and tracks tutorial progress
 * from the shared GameData.teachDict, where an entry is finished when its value is 1. Entry points
 * are keyed by the current scene name or by the first unfinished tutorial, and each panel is
 * created once through FuiController and later only toggled active. Progress goes to the server
 * through SendRequestManager; the TEACHINGSTATUS response then runs the stored callback once and
 * advances panel three in story mode. For two levels it also spawns marker prefabs at fixed grid
 * positions and, when a position is tapped, picks a prop tutorial and hides that marker. Awake
 * publishes the instance and Start binds the progress table and server listener, so progress
 * methods rely on Start having run.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ZENDENOR;
using UnityEngine;

public class TeachManager : MonoBehaviour
{
	public delegate void TeachCallBack(Vector3 vec);

	public static bool m_isOpen = true;

	/// <summary>
	/// Master switch checked by nearly every entry point; when false they return without opening
	/// any panel.
	/// </summary>
	public static bool teachIsOpen = true;

	private TeachOnePanel m_teachOnePanel;

	private TeachTwoPanel m_teachTwoPanel;

	private TeachThreePanel m_teachThreePanel;

	private TeachFourPanel m_teachFourPanel;

	private TeachFivePanel m_teachFivePanel;

	public bool m_teaching;

	protected static TeachManager Instance = null;

	/// <summary>
	/// Same dictionary object as GameData.teachDict, assigned in Start.
	/// </summary>
	protected Dictionary<int, int> m_teachData;

	/// <summary>
	/// Callback held until the server confirms a progress upload; SetTeachData clears it after one
	/// call.
	/// </summary>
	private CallBack_0 m_loadcall;

	/// <summary>
	/// Marker objects spawned by AddTeachSign; their positions are what HaveWH and ShowWh match
	/// against.
	/// </summary>
	private List<GameObject> m_allwh = new List<GameObject>();

	public static TeachManager GetInstance()
	{
		return Instance;
	}

	private void SetTeachData(int type, object parameter)
	{
		// Responses carrying -1 are ignored, leaving any pending callback in place.
		if (type == (int)ProtocolType.TEACHINGSTATUS && (int)parameter != -1)
		{
			if (m_loadcall != null)
			{
				m_loadcall();
				m_loadcall = null;
			}
			if (m_teachThreePanel != null && GamePlayManager.playMode == enPlayMode.story)
			{
				m_teachThreePanel.NextTeach();
			}
		}
	}

	public void AddTeachSign(int levelNum)
	{
		List<Vector2> list = new List<Vector2>();
		// Clears the list before building a new set; levels other than 2 and 3 leave it empty and
		// return.
		m_allwh.Clear();
		if (levelNum == 2)
		{
			list.Add(new Vector2(-6.5f, -0.5f));
			list.Add(new Vector2(-4.5f, -0.5f));
			list.Add(new Vector2(0.5f, -0.5f));
			// Level 2 lists (0.5, -0.5) twice, so two markers share that spot and both react in
			// ShowWh.
			list.Add(new Vector2(0.5f, -0.5f));
			list.Add(new Vector2(4.5f, -0.5f));
			list.Add(new Vector2(2.5f, 2.5f));
			list.Add(new Vector2(4.5f, 3.5f));
			list.Add(new Vector2(8.5f, 2.5f));
			list.Add(new Vector2(10.5f, 2.5f));
		}
		else if (levelNum == 3)
		{
			list.Add(new Vector2(-9.5f, -0.5f));
			list.Add(new Vector2(-3.5f, -0.5f));
			list.Add(new Vector2(5.5f, 0.5f));
		}
		if (list.Count == 0)
		{
			return;
		}
		GameObject original = Resources.Load<GameObject>("Prefabs/SpeObj/SpeTeachSign");
		for (int i = 0; i < list.Count; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(original);
			// z is forced to 0, so HaveWH only matches tap positions whose z is also 0.
			gameObject.transform.localPosition = new Vector3(list[i].x, list[i].y, 0f);
			m_allwh.Add(gameObject);
		}
	}

	public void UpLoadTeachData(CallBack_0 call)
	{
		int teachPos = GetTeachPos();
		UnityEngine.Debug.LogError("teach " + teachPos);
		m_loadcall = call;
		// GetTeachPos never exceeds 2, so with at least two progress entries the request is sent
		// and the callback waits for the server; with fewer, the callback runs now. Example: an
		// empty table gives teachPos 1 > 0, so the callback and panel three advance immediately.
		if (teachPos <= m_teachData.Count)
		{
			SendRequestManager.GetInstance().UpdateTeachingStatus(teachPos);
			return;
		}
		if (m_loadcall != null)
		{
			m_loadcall();
		}
		if (m_teachThreePanel != null)
		{
			m_teachThreePanel.NextTeach();
		}
	}

	public void UpLoadTeachData(int teach)
	{
		// Nothing is sent when the number exceeds the table size; e.g. 5 with four entries is
		// dropped.
		if (teach <= m_teachData.Count)
		{
			SendRequestManager.GetInstance().UpdateTeachingStatus(teach);
		}
	}

	public static bool AllFinish()
	{
		bool result = true;
		int num = 0;
		// Checks at most the first three entries in enumeration order: num reaches 2 only after
		// two entries pass, and the third is checked before the break. An empty table returns
		// true.
		foreach (KeyValuePair<int, int> teachDict in GameData.teachDict)
		{
			if (teachDict.Value == 0)
			{
				result = false;
				break;
			}
			if (num == 2)
			{
				break;
			}
			num++;
		}
		return result;
	}

	public void Init()
	{
		// Each call adds another subscription to both events.
		FuiController.FuiChangePageCallBack += TeachStartOut;
		GamePlayUIManager.m_teachCall += TeachStartOut;
	}

	protected List<MapObjSingleManager> GetObjForVector(Vector3 pos)
	{
		List<MapObjSingleManager> list = new List<MapObjSingleManager>();
		// Collects the objects on the four orthogonal neighbours one unit from pos, in the order
		// right, left, up, down.
		List<MapObjSingleManager> onPointObjList_ = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(pos + new Vector3(1f, 0f));
		for (int i = 0; i < onPointObjList_.Count; i++)
		{
			list.Add(onPointObjList_[i]);
		}
		onPointObjList_ = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(pos + new Vector3(-1f, 0f));
		for (int j = 0; j < onPointObjList_.Count; j++)
		{
			list.Add(onPointObjList_[j]);
		}
		onPointObjList_ = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(pos + new Vector3(0f, 1f));
		for (int k = 0; k < onPointObjList_.Count; k++)
		{
			list.Add(onPointObjList_[k]);
		}
		onPointObjList_ = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(pos + new Vector3(0f, -1f));
		for (int l = 0; l < onPointObjList_.Count; l++)
		{
			list.Add(onPointObjList_[l]);
		}
		return list;
	}

	public void ShowTeach(Vector3 pos)
	{
		if (!teachIsOpen)
		{
			return;
		}
		List<MapObjSingleManager> objForVector = GetObjForVector(pos);
		bool flag = false;
		for (int i = 0; i < objForVector.Count; i++)
		{
			string id = objForVector[i].myConf.GetId();
			// The marker test does not depend on i, so with no marker at pos the loop never sets
			// flag and the Prop_001 tutorial is shown.
			if (!(id != "Prop_001") || !HaveWH(pos))
			{
				continue;
			}
			flag = true;
			// Certain marker positions override the found id; e.g. at (5.5, 0.5) any qualifying
			// neighbour yields Prop_017.
			if (pos.x == -3.5f && pos.y == -0.5f && id == "Prop_010")
			{
				id = "Prop_011";
			}
			if (pos.x == 5.5f && pos.y == 0.5f)
			{
				id = "Prop_017";
			}
			if (pos.x == 10.5f && pos.y == 2.5f)
			{
				id = "Prop_003";
			}
			if (pos.x == 4.5f && pos.y == 3.5f)
			{
				id = "Prop_020";
			}
			TeachStartInProp(id);
			break;
		}
		if (!flag)
		{
			TeachStartInProp("Prop_001");
		}
		ShowWh(pos);
	}

	protected bool HaveWH(Vector3 pos)
	{
		bool result = false;
		for (int i = 0; i < m_allwh.Count; i++)
		{
			// Uses Unity's Vector3 equality, which tolerates tiny float differences and compares z
			// too.
			if (m_allwh[i].transform.localPosition == pos)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	public void TeachMain()
	{
		if (teachIsOpen && !TeachIsFinish(1))
		{
			FuiController.TeachSix();
		}
	}

	private void ShowWh(Vector3 pos)
	{
		for (int i = 0; i < m_allwh.Count; i++)
		{
			Vector3 localPosition = m_allwh[i].transform.localPosition;
			// Compares only x and y exactly, unlike HaveWH.
			if (localPosition.x == pos.x && localPosition.y == pos.y)
			{
				// Copies the loop index so each tween closure keeps its own element instead of
				// sharing the loop variable.
				int index2 = i;
				DOTween.To(() => m_allwh[index2].transform.localScale, delegate(Vector3 scale)
				{
					m_allwh[index2].transform.localScale = scale;
				}, new Vector3(0f, 0f, 0f), 0.2f);
			}
			else if (m_allwh[i].transform.localScale.x < 1f)
			{
				int index2 = i;
				DOTween.To(() => m_allwh[index2].transform.localScale, delegate(Vector3 scale)
				{
					m_allwh[index2].transform.localScale = scale;
				}, new Vector3(1f, 1f, 1f), 0.2f);
			}
		}
	}

	private int GetTeachPos()
	{
		int num = 1;
		// Counts leading finished entries from 1 and stops at the first value 0, then caps at 2.
		// Examples: first value 0 gives 1; first nonzero and second 0 gives 2; all nonzero also
		// gives 2.
		foreach (KeyValuePair<int, int> teachDict in m_teachData)
		{
			if (teachDict.Value == 0)
			{
				break;
			}
			num++;
		}
		num = ((num > 2) ? 2 : num);
		return num;
	}

	private bool TeachIsFinish(int time)
	{
		bool result = false;
		// True only when the key exists and its value is exactly 1; a missing key counts as
		// unfinished.
		if (m_teachData.ContainsKey(time) && m_teachData[time] == 1)
		{
			result = true;
		}
		return result;
	}

	private void Awake()
	{
		m_isOpen = true;
		Instance = this;
	}

	private void Start()
	{
		m_teachData = GameData.teachDict;
		ServerResponseManager.GetInstance().RespEvent += SetTeachData;
	}

	private void TeachStartOut()
	{
		if (GamePlayManager.playMode == enPlayMode.story)
		{
			TeachStartOut(1, 0, 1);
		}
	}

	public void TeachStartOut(params int[] go)
	{
		if (!teachIsOpen)
		{
			return;
		}
		// Continues only when the converted argument list equals "100" or "101"; only a
		// first-unfinished position of 1 is then handled.
		string @string = GameGetDataTool_.ToString(go, string.Empty);
		if (@string != "100" && @string != "101")
		{
			return;
		}
		switch (GetTeachPos())
		{
		case 1:
			if (!TeachIsFinish(1))
			{
				SetTeachOnePanel(TeachOut.one, true);
			}
			break;
		}
	}

	private void SetTeachOnePanel(TeachOut type, bool vis)
	{
		PanelOneVisible(vis);
		// For TeachOut.two the panel is shown without calling SetPanelInfo.
		if (vis && type != TeachOut.two)
		{
			m_teachOnePanel.SetPanelInfo(type);
		}
	}

	private void PanelOneVisible(bool vis)
	{
		// Panels are created lazily on the first visible request and afterwards only shown or
		// hidden.
		if (m_teachOnePanel != null)
		{
			m_teachOnePanel.gameObject.SetActive(vis);
		}
		else if (vis)
		{
			m_teachOnePanel = FuiController.TeachOne();
		}
	}

	public void TeachStartIn()
	{
		// Forgets earlier markers even when teaching is switched off.
		m_allwh.Clear();
		if (!teachIsOpen)
		{
			return;
		}
		switch (GameSceneData._MapData.SpeName)
		{
		case "3002001":
			LevelOneTeach();
			break;
		case "3002002":
			AddTeachSign(2);
			break;
		case "3002003":
			AddTeachSign(3);
			break;
		case "3002004":
			SetTeachTwoPanel(TeachInside.four, true);
			break;
		}
	}

	protected void TeachStartInProp(string propName)
	{
		if (!teachIsOpen)
		{
			return;
		}
		switch (GameSceneData._MapData.SpeName)
		{
		case "3002002":
			UnityEngine.Debug.Log("第二关教学");
			SetTeachTwoPanel(propName, true);
			break;
		case "3002003":
			SetTeachTwoPanel(propName, true);
			break;
		}
	}

	private void SetTeachTwoPanel(TeachInside type, bool vis)
	{
		PanelTwoVisible(vis);
		if (vis)
		{
			m_teachTwoPanel.SetPanelInfo(type);
		}
	}

	private void SetTeachTwoPanel(string propName, bool vis)
	{
		PanelTwoVisible(vis);
		if (vis)
		{
			m_teachTwoPanel.SetPanelInfo(propName);
		}
	}

	private void PanelTwoVisible(bool vis)
	{
		if (m_teachTwoPanel != null)
		{
			m_teachTwoPanel.gameObject.SetActive(vis);
		}
		else if (vis)
		{
			m_teachTwoPanel = FuiController.TeachTwo();
		}
	}

	public void LevelOneTeach()
	{
		if (teachIsOpen)
		{
			PanelThreeVisible(true);
		}
	}

	private void PanelThreeVisible(bool vis)
	{
		if (m_teachThreePanel != null)
		{
			m_teachThreePanel.gameObject.SetActive(vis);
		}
		else if (vis)
		{
			m_teachThreePanel = FuiController.TeachThree();
		}
	}

	public void CreateTeachOne()
	{
		if (!teachIsOpen)
		{
			return;
		}
		// The panel opens only while tutorial 5 is unfinished; TeachFourPanel reports 5 when its
		// last step is passed.
		if (!TeachIsFinish(5))
		{
			if (m_teachFourPanel != null)
			{
				m_teachFourPanel.gameObject.SetActive(true);
			}
			else
			{
				m_teachFourPanel = FuiController.TeachFour();
			}
		}
	}

	public void CreateTeachTwo()
	{
		if (!teachIsOpen)
		{
			return;
		}
		// Opens the next panel only after tutorial 5 and before tutorial 6 is marked finished.
		if (!TeachIsFinish(6) && TeachIsFinish(5))
		{
			if (m_teachFivePanel != null)
			{
				m_teachFivePanel.gameObject.SetActive(true);
			}
			else
			{
				m_teachFivePanel = FuiController.TeachFive();
			}
		}
	}
}
