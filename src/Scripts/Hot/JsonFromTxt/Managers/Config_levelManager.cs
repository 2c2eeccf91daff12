/*
 * Keeps the level rows in load order and in a level_id dictionary, and refills both on each Load
 * call.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_levelManager
{  
	Dictionary<int, Config_level> dic = new Dictionary<int, Config_level>();
	
	public List<Config_level> datas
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
		datas = NetConfigManager.Load<Config_level>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].level_id , datas[i] );
		}		
	}
			
	public Config_level GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_level> GetList()
	{
		// Returns null until the first Load has been called.
		return datas;   
	}   
    				 
} 
