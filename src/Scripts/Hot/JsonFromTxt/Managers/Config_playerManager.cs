/*
 * Loads the Config_player table, indexes it by chapter_id, and returns null from GetData for
 * unknown ids. Duplicate chapter_id values make Load throw.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_playerManager
{  
	Dictionary<int, Config_player> dic = new Dictionary<int, Config_player>();
	
	public List<Config_player> datas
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
		datas = NetConfigManager.Load<Config_player>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].chapter_id , datas[i] );
		}		
	}
			
	public Config_player GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   
} 
