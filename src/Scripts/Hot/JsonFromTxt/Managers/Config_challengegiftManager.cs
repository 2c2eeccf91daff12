/*
 * Caches Config_challengegift rows from NetConfigManager and indexes them by Recommended_id for
 * GetData. Calling Load again rebuilds both the list and the index.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_challengegiftManager
{  
	Dictionary<int, Config_challengegift> dic = new Dictionary<int, Config_challengegift>();
	
	public List<Config_challengegift> datas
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
		datas = NetConfigManager.Load<Config_challengegift>();
		for (int i = 0; i < datas.Count; i++) {
			// A repeated Recommended_id makes Dictionary.Add throw, which ends the load.
			dic.Add( datas[i].Recommended_id , datas[i] );
		}		
	}
			
	public Config_challengegift GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_challengegift> GetList()
	{
		return datas;   
	}   
    				 
} 
