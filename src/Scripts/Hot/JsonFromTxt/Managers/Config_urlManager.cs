/*
 * Loads url rows and indexes them by url_id, so GetData can fetch one entry or return null when it
 * is absent.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_urlManager
{  
	Dictionary<int, Config_url> dic = new Dictionary<int, Config_url>();
	
	public List<Config_url> datas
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
		datas = NetConfigManager.Load<Config_url>();
		for (int i = 0; i < datas.Count; i++) {
			// Repeated url_id values throw here and stop the load.
			dic.Add( datas[i].url_id , datas[i] );
		}		
	}
			
	public Config_url GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_url> GetList()
	{
		return datas;   
	}   
    				 
} 
