/*
 * Loads Config_recommended rows and indexes them by Recommended_id. GetData returns null for a
 * missing id, and GetList returns the loaded list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_recommendedManager
{  
	Dictionary<int, Config_recommended> dic = new Dictionary<int, Config_recommended>();
	
	public List<Config_recommended> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		// Clearing first lets a second Load re-add the same ids without a duplicate-key exception.
		dic.Clear();
		datas = NetConfigManager.Load<Config_recommended>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].Recommended_id , datas[i] );
		}		
	}
			
	public Config_recommended GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_recommended> GetList()
	{
		return datas;   
	}   
    				 
} 
