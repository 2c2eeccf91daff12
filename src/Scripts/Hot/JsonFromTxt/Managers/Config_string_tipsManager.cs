/*
 * Loads tip text rows and makes them reachable by string id. GetData returns null when the id is
 * unknown.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_string_tipsManager
{  
	Dictionary<string, Config_string_tips> dic = new Dictionary<string, Config_string_tips>();
	
	public List<Config_string_tips> datas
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
		// Assigned before indexing, so GetList sees the new rows even if an Add below throws.
		datas = NetConfigManager.Load<Config_string_tips>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].id , datas[i] );
		}		
	}
			
	public Config_string_tips GetData(string id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_string_tips> GetList()
	{
		return datas;   
	}   
    				 
} 
