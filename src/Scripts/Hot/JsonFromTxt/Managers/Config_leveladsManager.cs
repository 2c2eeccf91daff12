/*
 * Loads the Config_levelads table and indexes it by the string ads_id. GetData returns null for an
 * unknown id, and a null id makes ContainsKey throw ArgumentNullException.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_leveladsManager
{  
	Dictionary<string, Config_levelads> dic = new Dictionary<string, Config_levelads>();
	
	public List<Config_levelads> datas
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
		datas = NetConfigManager.Load<Config_levelads>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].ads_id , datas[i] );
		}		
	}
			
	public Config_levelads GetData(string id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   
} 
