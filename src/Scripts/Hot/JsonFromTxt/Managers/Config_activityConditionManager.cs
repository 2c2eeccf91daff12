/*
 * Loads the Config_activityCondition table and indexes it by activity_id, and GetData returns null
 * for an unknown id. A duplicate activity_id makes Load throw partway through indexing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_activityConditionManager
{  
	Dictionary<int, Config_activityCondition> dic = new Dictionary<int, Config_activityCondition>();
	
	public List<Config_activityCondition> datas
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
		datas = NetConfigManager.Load<Config_activityCondition>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].activity_id , datas[i] );
		}		
	}
			
	public Config_activityCondition GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   
} 
