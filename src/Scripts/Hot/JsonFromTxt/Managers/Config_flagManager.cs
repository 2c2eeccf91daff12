/*
 * Loads the Config_flag table and indexes it in the public dic by flag_id. A duplicate flag_id
 * makes Load throw partway through indexing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_flagManager
{  
	public Dictionary<int, Config_flag> dic = new Dictionary<int, Config_flag>();
	
	public List<Config_flag> datas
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
		datas = NetConfigManager.Load<Config_flag>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].flag_id , datas[i] );
		}		
	}
} 
