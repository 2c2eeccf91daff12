/*
 * Provides prop text rows from NetConfigManager through a list and an id dictionary, both filled
 * in Load.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_string_propManager
{  
	Dictionary<string, Config_string_prop> dic = new Dictionary<string, Config_string_prop>();
	
	public List<Config_string_prop> datas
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
		datas = NetConfigManager.Load<Config_string_prop>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].id , datas[i] );
		}		
	}
			
	public Config_string_prop GetData(string id)
	{
		// Missing ids return null, and so does every id before the first Load.
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_string_prop> GetList()
	{
		return datas;   
	}   
    				 
} 
