/*
 * Holds one recorded edit: the object and its ids, the action tag, a position, and a snapshot of
 * the object's editable parameters.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameEditorUndoStep{
	public MapObjSingleManager m_Obj;
	public string Id;
	public int OnlyId;
	public UndoTag_0 m_Tag_0;
	public Vector2 m_Tag_1;

	public int Enable;
	public int Zaxis;
	public int IsMove;
	public float Speed;
	public string Drop;
	public int Direction;
	public Vector3 TargetPos;
	public int LinkCount;
	public List<int> Link;
}
