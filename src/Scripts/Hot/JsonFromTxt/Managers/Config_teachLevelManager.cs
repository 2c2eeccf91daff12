/*
 * Loads teaching level rows into a list and into m_ItemDic. Load first keys the dictionary by id,
 * then Load_Dic replaces it with one keyed by LevelID.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_teachLevelManager
{  
	public Dictionary<int, Config_teachLevel> m_ItemDic = new Dictionary<int, Config_teachLevel>();
	
	public List<Config_teachLevel> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		m_ItemDic.Clear();
		datas = NetConfigManager.Load<Config_teachLevel>();
		for (int i = 0; i < datas.Count; i++) {

			// Duplicate id values throw here even though this dictionary is replaced afterwards.
			m_ItemDic.Add( datas[i].id , datas[i] );
		}		
		Load_Dic();
	}
			
	/// <summary>
	/// After Load, this lookup matches LevelID, not the id field.
	/// </summary>
	public Config_teachLevel GetData(int id)
	{
		if (!m_ItemDic.ContainsKey(id)) 
			return null;
		return m_ItemDic[id];   
	}   

	public List<Config_teachLevel> GetList()
	{
		return datas;   
	}   
    				 

	/// <summary>
	/// 加载字典
	/// </summary>
	/// <returns>The dic.</returns>
	private Dictionary<int,Config_teachLevel> Load_Dic()
	{
		List<Config_teachLevel> list =datas;
	    m_ItemDic=new Dictionary<int, Config_teachLevel>();
		for (int i = 0; i < list.Count; i++) 
		{
		// A LevelID shared by two rows throws here.
		m_ItemDic.Add(list[i].LevelID,list[i]);
		}
		return m_ItemDic;

	}
}
