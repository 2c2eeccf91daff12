/*
 * Builds a property panel for a map object. CreatUI instantiates the MapObjProp prefab and calls
 * Init_MapObjInfo, which parents the panel under the scene object named UIWorld, using the
 * object's world position as the panel's local position. It adds a MoveFunctionButton under the
 * panel's Grid child only when myConf.isMove is 1.
 */
using UnityEngine;

public class Obj_PropFunction : MonoBehaviour { 

	private GameObject ui_temp;
	public Obj_PropFunction(){

	}
	public void Init_MapObjInfo(BaseMapObjectFunction objInfo){
		GameObject _transform = GameObject.Find("UIWorld");
		transform.parent = _transform.transform;
		transform.localPosition = objInfo.transform.position;
		Transform _grid = transform.Find("Grid");
		if(objInfo.myConf.isMove==1){
				//SetMoveButton
			ui_temp = Resources.Load("Prefabs/EditorScene/UIPrefabs/MoveFunctionButton") as GameObject;
			ui_temp = Instantiate(ui_temp);
			ui_temp.transform.parent = _grid;
			ui_temp.transform.localPosition = Vector2.zero;
		}
	}

	public static GameObject CreatUI(BaseMapObjectFunction m_conf){
		GameObject ui = Instantiate(Resources.Load("Prefabs/EditorScene/UIPrefabs/MapObjProp") as GameObject);
		ui.GetComponent<Obj_PropFunction>().Init_MapObjInfo(m_conf);
		return ui;
	}
}
