/*
 * Creates editor UI from prefabs under Resources/Prefabs/EditorScene/UIPrefabs and parents them
 * under the shared static m_Root. The Root case stores its instance in m_Root and returns null, so
 * SetRoot or CreateUI(Root) must run before any case that parents under m_Root. Save and Load
 * share the SaveWindow prefab in different modes, and both SaveDataList tags share one prefab,
 * initialised with true or false. Other tags load the prefab named after the tag and leave it
 * unparented.
 */
using UnityEngine;

public class GameWindowUI : MonoBehaviour{
	
	public enum UITag{
		Root,					//主根窗口
		SaveWindow,				//保存窗口
		LoadWindow,				//读取窗口

		SaveDataList,

		SaveDataList_Play
	}

	public static GameObject m_Root;

	public static void SetRoot(GameObject go){
		m_Root = go;
	}

	public static GameObject CreateUI(UITag ttag){
		switch (ttag) {
		case UITag.Root:
			GameObject tp_0 = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/"+ttag.ToString());
			GameObject tpf_0 = Object.Instantiate(tp_0)as GameObject;
			m_Root = tpf_0;
			return null;
		case UITag.SaveWindow:
			GameObject tp_1 = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/"+ttag.ToString());
			GameObject tpf_1 = Object.Instantiate(tp_1)as GameObject;
			tpf_1.transform.SetParent(m_Root.transform,false);
			tpf_1.GetComponent<GameEditorUISaveWindow>().Init(GameEditorUISaveWindow.myTag.Save);
			return tpf_1;
		case UITag.LoadWindow:
			GameObject tp_2 = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/SaveWindow");
			GameObject tpf_2 = Object.Instantiate(tp_2)as GameObject;
			tpf_2.transform.SetParent(m_Root.transform,false);
			tpf_2.GetComponent<GameEditorUISaveWindow>().Init(GameEditorUISaveWindow.myTag.Load);
			return tpf_2;
		case UITag.SaveDataList:
			GameObject tp_3 = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/"+ttag.ToString());
			GameObject tpf_3 = Object.Instantiate(tp_3)as GameObject;
			tpf_3.transform.SetParent(m_Root.transform,false);
			tpf_3.GetComponent<GameEditorUISaveDataList>().Init(true);
			return tpf_3;
		case UITag.SaveDataList_Play:
			GameObject tp_4 = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/SaveDataList");
			GameObject tpf_4 = Object.Instantiate(tp_4)as GameObject;
			tpf_4.transform.SetParent(m_Root.transform,false);
			tpf_4.GetComponent<GameEditorUISaveDataList>().Init(false);
			return tpf_4;
		default:
			GameObject tp = Resources.Load<GameObject> ("Prefabs/EditorScene/UIPrefabs/" + ttag.ToString ());
			GameObject tpf = Object.Instantiate (tp);
			return tpf;
		}
	}
	/// <summary>
	/// Shows the CommonWindow prefab with a message and callback, and schedules it for destruction
	/// 3 seconds later.
	/// </summary>
	public static GameObject CreateWindos(string str,CallBack_0 callback){
		GameObject tp = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/CommonWindow");
		GameObject tpf = Object.Instantiate(tp)as GameObject;
		tpf.transform.SetParent(m_Root.transform,false);
		tpf.GetComponent<GameEditorUICommonWindow>().Init(str,callback);

		Object.Destroy(tpf, 3);
		return tpf;
	}
}
