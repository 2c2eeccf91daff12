/*
 * Keeps world level rows in a list and a world_id dictionary. Only world_id is indexed, so finding
 * rows by worldlevel_id needs a scan of GetList.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_worldlevelManager
{  
	Dictionary<int, Config_worldlevel> dic = new Dictionary<int, Config_worldlevel>();
	
	public List<Config_worldlevel> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		dic.Clear();
		datas = NetConfigManager.Load<Config_worldlevel>();
		for (int i = 0; i < datas.Count; i++) {
			// Duplicate world_id values throw.
			dic.Add( datas[i].world_id , datas[i] );
		}		
	}
			
	public Config_worldlevel GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_worldlevel> GetList()
	{
		return datas;   
	}   
    				 
} 
