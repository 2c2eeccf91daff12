/*
 * Records editor changes to map objects as groups of steps and replays them in either direction.
 * Register adds steps to the pending group m_unList, and Over commits that group to m_UndoList and
 * drops redo history. Undo takes the newest group, reverses each step, rewrites the step so it can
 * be replayed, and moves the group to m_RedoList. Redo does the same the other way, so a group can
 * pass back and forth between the two stacks. Init creates all four lists and must run first.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameEditorUndoManager : BaseUnityObject {

	public List<List<GameEditorUndoStep>> m_UndoList;
	public List<GameEditorUndoStep> m_unList;
	public List<List<GameEditorUndoStep>> m_RedoList;
	public List<GameEditorUndoStep> m_reList;

	public GameEditorUndoManager(){
	}
	//获取编辑是否存在更改
	public bool GetIsChange(){
		if(m_UndoList.Count>0)
			return true;
		return false;
	}
	//清空改变记录
	public void ChangeClear(){
		m_UndoList.Clear();
	}
	/// <summary>
	/// Adds a step to the pending group without committing it; tag_1 is the position used if the
	/// object must be rebuilt, and the parameter snapshot lets Undo restore the object's state.
	/// </summary>
	public void Register(MapObjSingleManager obj, UndoTag_0 tag_0, Vector2 tag_1){
		GameEditorUndoStep mapStep = new GameEditorUndoStep ();
		mapStep.m_Obj = obj;
		mapStep.Id = obj.myConf.GetId ();
		mapStep.OnlyId = obj.myData.OnlySceneId;
		mapStep.m_Tag_0 = tag_0;
		mapStep.m_Tag_1 = tag_1;

		CopyMapObjectEditorPara (obj.GetComponent<MapObjSingleManager> (), ref mapStep);
		m_unList.Add (mapStep);
	}
	public void Register(){
		GameEditorUndoStep mapStep = new GameEditorUndoStep ();
		m_unList.Add (mapStep);
		Over ();
	}
	public void Init(){
		m_UndoList = new List<List<GameEditorUndoStep>>();
		m_unList = new List<GameEditorUndoStep> ();
		m_RedoList = new List<List<GameEditorUndoStep>> ();
		m_reList = new List<GameEditorUndoStep> ();
	}
	/// <summary>
	/// An empty pending group is ignored, leaving redo history intact; otherwise the group is
	/// pushed and a fresh pending list started.
	/// </summary>
	public void Over(){
		if (m_unList.Count == 0)
			return;
		m_UndoList.Add(m_unList);
		m_unList = new List<GameEditorUndoStep>();
		m_RedoList = new List<List<GameEditorUndoStep>>();
	}
	public void Undo(){

		if (m_UndoList.Count == 0)
			return;
		m_unList = m_UndoList [m_UndoList.Count - 1];		//获得撤销列表里一步的操作
		m_reList = new List<GameEditorUndoStep>();
		// Steps run last to first and are appended to the redo group in that order, so Redo, which
		// also walks backwards, replays them in the original order.
		for (int i = m_unList.Count - 1; i >= 0; i--) {
			GameEditorUndoStep mapStep = m_unList [i];
			switch (mapStep.m_Tag_0) {
			case UndoTag_0.Create:
				// When the stored reference is null, the object is found again by OnlyId.
				if (mapStep.m_Obj == null) {
					mapStep.m_Obj = GameEditorManager.GetInstance().GetMapObjByOnlyId(mapStep.OnlyId);
				}
				// Parameters are saved before removal so the resulting Delete step can rebuild the
				// object as it was.
				CopyMapObjectEditorPara (mapStep.m_Obj.GetComponent<MapObjSingleManager>(), ref mapStep);
				GameEditorManager.GetInstance().RemoveUndoObj(mapStep.m_Obj);
				mapStep.m_Tag_0 = UndoTag_0.Delete;
				break;
			case UndoTag_0.Delete:
				//生成
				MapObjSingleManager t_mapObj = GameEditorManager.CreateMapObjById(mapStep.Id);
				t_mapObj.transform.position = mapStep.m_Tag_1;
				// Restoring OnlyId lets later steps find the rebuilt object by id; position z is 0
				// because m_Tag_1 is a Vector2.
				t_mapObj.myData.OnlySceneId = mapStep.OnlyId;
				GameEditorManager.GetInstance().RegisterUndoObj(t_mapObj);

				MapObjSingleManager t_mapObj1 =  t_mapObj.GetComponent<MapObjSingleManager>();
				PasteMapObjectEditorPara (mapStep, ref t_mapObj1);
				mapStep.m_Tag_0 = UndoTag_0.Create;
				mapStep.m_Obj = t_mapObj;
				break;
			case UndoTag_0.Para:
				if(mapStep.m_Obj == null)
				{
					mapStep.m_Obj = GameEditorManager.GetInstance().GetMapObjByOnlyId(mapStep.OnlyId);
				}
				MapObjSingleManager t_mapObj2 =  mapStep.m_Obj.GetComponent<MapObjSingleManager>();
				// The values about to be overwritten go into a new step that replaces mapStep in
				// the redo group, so Redo swaps them back.
				GameEditorUndoStep t_curStep = new GameEditorUndoStep ();
				CopyMapObjectEditorPara (t_mapObj2, ref t_curStep);
				PasteMapObjectEditorPara (mapStep, ref t_mapObj2);
				t_curStep.m_Obj = mapStep.m_Obj;
				t_curStep.Id = mapStep.Id;
				t_curStep.OnlyId = mapStep.OnlyId;
				t_curStep.m_Tag_0 = mapStep.m_Tag_0;
				t_curStep.m_Tag_1 = mapStep.m_Tag_1;
				mapStep = t_curStep;
				break;

			default:
				break;
			}
			m_reList.Add(mapStep);
		}
		m_UndoList.Remove (m_unList);
		m_RedoList.Add (m_reList);
		
		// Fresh lists keep later Register calls from appending to a group that now sits on a
		// stack.
		m_unList = new List<GameEditorUndoStep>();
		m_reList = new List<GameEditorUndoStep>();
	}
	public void Redo(){
		if (m_RedoList.Count == 0)
			return;
		m_reList = m_RedoList [m_RedoList.Count - 1];		//获得重做列表里一步的操作
		m_unList = new List<GameEditorUndoStep>();
		for (int i = m_reList.Count - 1; i >= 0; i--) {
			GameEditorUndoStep mapStep = m_reList [i];
			switch (mapStep.m_Tag_0) {
			case UndoTag_0.Create:
				if (mapStep.m_Obj == null) {
					mapStep.m_Obj = GameEditorManager.GetInstance().GetMapObjByOnlyId(mapStep.OnlyId);
				}
				CopyMapObjectEditorPara (mapStep.m_Obj.GetComponent<MapObjSingleManager>(), ref mapStep);
				GameEditorManager.GetInstance().RemoveUndoObj(mapStep.m_Obj);
				mapStep.m_Tag_0 = UndoTag_0.Delete;
				break;
			case UndoTag_0.Delete:
				//生成
				MapObjSingleManager t_mapObj = GameEditorManager.CreateMapObjById(mapStep.Id);
				t_mapObj.transform.position = mapStep.m_Tag_1;
				t_mapObj.myData.OnlySceneId = mapStep.OnlyId;
				GameEditorManager.GetInstance().RegisterUndoObj(t_mapObj);

				MapObjSingleManager t_mapObj1 =  t_mapObj.GetComponent<MapObjSingleManager>();
				PasteMapObjectEditorPara (mapStep, ref t_mapObj1);
				mapStep.m_Tag_0 = UndoTag_0.Create;
				mapStep.m_Obj = t_mapObj;
				break;
			case UndoTag_0.Para:
				if(mapStep.m_Obj == null)
				{
					mapStep.m_Obj = GameEditorManager.GetInstance().GetMapObjByOnlyId(mapStep.OnlyId);
				}
				MapObjSingleManager t_mapObj2 =  mapStep.m_Obj.GetComponent<MapObjSingleManager>();
				GameEditorUndoStep t_curStep = new GameEditorUndoStep ();
				CopyMapObjectEditorPara (t_mapObj2, ref t_curStep);
				PasteMapObjectEditorPara (mapStep, ref t_mapObj2);
				t_curStep.m_Obj = mapStep.m_Obj;
				t_curStep.Id = mapStep.Id;
				t_curStep.OnlyId = mapStep.OnlyId;
				t_curStep.m_Tag_0 = mapStep.m_Tag_0;
				t_curStep.m_Tag_1 = mapStep.m_Tag_1;
				mapStep = t_curStep;
				break;
				
			default:
				break;
			}
			m_unList.Add(mapStep);
		}
		m_RedoList.Remove (m_reList);
		m_UndoList.Add (m_unList);

		m_unList = new List<GameEditorUndoStep>();
		m_reList = new List<GameEditorUndoStep>();
	}
	//复制对象
	private void CopyMapObjectEditorPara(MapObjSingleManager from, ref GameEditorUndoStep to){
		to.Enable = from.Enable;
		to.Zaxis = from.Zaxis;
		to.IsMove = from.IsMove;
		to.Speed = from.Speed;
		to.Drop = from.Drop;
		to.Direction = from.Direction;
		to.TargetPos = from.TargetPos;

		// Link is copied element by element so the step and the object never share one list.
		to.Link = new List<int>();
		for(int i=0; i<from.Link.Count; i++){
			to.Link.Add(from.Link[i]);
		}
	}
	//粘贴对象
	private void PasteMapObjectEditorPara(GameEditorUndoStep from, ref MapObjSingleManager to){
		to.Enable = from.Enable;
		to.Zaxis = from.Zaxis;
		to.IsMove = from.IsMove;
		to.Speed = from.Speed;
		to.Drop = from.Drop;
		to.Direction = from.Direction;
		to.TargetPos = from.TargetPos;

		to.Link = new List<int>();
		for(int i=0; i<from.Link.Count; i++){
			to.Link.Add(from.Link[i]);
		}
	}
}
