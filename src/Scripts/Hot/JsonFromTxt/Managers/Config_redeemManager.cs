/*
 * Caches redeem entries by redeem_id after Load. The list keeps NetConfigManager order, while
 * GetData gives keyed access.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_redeemManager
{  
	Dictionary<int, Config_redeem> dic = new Dictionary<int, Config_redeem>();
	
	public List<Config_redeem> datas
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
		datas = NetConfigManager.Load<Config_redeem>();
		for (int i = 0; i < datas.Count; i++) {
			// Two rows with one redeem_id throw ArgumentException here.
			dic.Add( datas[i].redeem_id , datas[i] );
		}		
	}
			
	public Config_redeem GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_redeem> GetList()
	{
		return datas;   
	}   
    				 
} 
