/*
 * Caches title text rows in a list and in a dictionary keyed by id. Load replaces both, and
 * GetData and GetList read them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_string_titleManager
{  
	Dictionary<string, Config_string_title> dic = new Dictionary<string, Config_string_title>();
	
	public List<Config_string_title> datas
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
		datas = NetConfigManager.Load<Config_string_title>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].id , datas[i] );
		}		
	}
			
	public Config_string_title GetData(string id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		// Reached only after ContainsKey succeeded, so this indexer cannot throw here.
		return dic[id];   
	}   

	public List<Config_string_title> GetList()
	{
		return datas;   
	}   
    				 
} 
