/*
 * Loads share award rows into a list and an award_id dictionary, replacing any earlier load.
 * Lookups of unknown ids give null.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_shareAwardManager
{  
	Dictionary<int, Config_shareAward> dic = new Dictionary<int, Config_shareAward>();
	
	public List<Config_shareAward> datas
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
		datas = NetConfigManager.Load<Config_shareAward>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].award_id , datas[i] );
		}		
	}
			
	public Config_shareAward GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	/// <summary>
	/// Returns the same list object Load assigned, so callers see a later Load clear it.
	/// </summary>
	public List<Config_shareAward> GetList()
	{
		return datas;   
	}   
    				 
} 
