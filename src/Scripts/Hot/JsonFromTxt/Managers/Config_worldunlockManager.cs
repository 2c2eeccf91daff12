/*
 * Loads world unlock rows and indexes them by unlock_id. GetData returns the row or null, and
 * GetList returns the full loaded list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_worldunlockManager
{  
	Dictionary<int, Config_worldunlock> dic = new Dictionary<int, Config_worldunlock>();
	
	public List<Config_worldunlock> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		// Emptied before reloading so repeated Load calls do not hit duplicate keys.
		dic.Clear();
		datas = NetConfigManager.Load<Config_worldunlock>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].unlock_id , datas[i] );
		}		
	}
			
	public Config_worldunlock GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_worldunlock> GetList()
	{
		return datas;   
	}   
    				 
} 
