/*
 * Keeps common text rows in a list and in a dictionary keyed on the string id, and rebuilds both
 * on each Load.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_string_commonManager
{  
	Dictionary<string, Config_string_common> dic = new Dictionary<string, Config_string_common>();
	
	public List<Config_string_common> datas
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
		datas = NetConfigManager.Load<Config_string_common>();
		for (int i = 0; i < datas.Count; i++) {
			// Ids are compared case-sensitively with the default string comparer, and duplicates
			// throw.
			dic.Add( datas[i].id , datas[i] );
		}		
	}
			
	public Config_string_common GetData(string id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_string_common> GetList()
	{
		return datas;   
	}   
    				 
} 
