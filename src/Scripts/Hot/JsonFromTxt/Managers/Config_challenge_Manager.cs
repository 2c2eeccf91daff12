/*
 * Loads Config_challenge_0 rows into a list and into an int dictionary keyed by challenge_id. Load
 * must run before GetData or GetList return any data.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_challenge_Manager
{  
	Dictionary<int, Config_challenge_0> dic = new Dictionary<int, Config_challenge_0>();
	
	public List<Config_challenge_0> datas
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
		datas = NetConfigManager.Load<Config_challenge_0>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].challenge_id , datas[i] );
		}		
	}
			
	public Config_challenge_0 GetData(int id)
	{
		// An unknown id returns null rather than throwing.
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_challenge_0> GetList()
	{
		return datas;   
	}   
    				 
} 
