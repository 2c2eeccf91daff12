/*
 * Keeps task text rows both in load order and in a dictionary keyed by string id, and refreshes
 * both whenever Load runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_string_taskManager
{  
	Dictionary<string, Config_string_task> dic = new Dictionary<string, Config_string_task>();
	
	public List<Config_string_task> datas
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
		datas = NetConfigManager.Load<Config_string_task>();
		for (int i = 0; i < datas.Count; i++) {
			// A repeated id throws and leaves the dictionary partly filled.
			dic.Add( datas[i].id , datas[i] );
		}		
	}
			
	public Config_string_task GetData(string id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_string_task> GetList()
	{
		return datas;   
	}   
    				 
} 
