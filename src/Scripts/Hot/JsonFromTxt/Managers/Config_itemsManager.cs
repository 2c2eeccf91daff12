/*
 * Loads item rows and indexes them by item_id. GetData answers null for ids that are absent or
 * requested before Load.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_itemsManager
{  
	Dictionary<int, Config_items> dic = new Dictionary<int, Config_items>();
	
	public List<Config_items> datas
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
		datas = NetConfigManager.Load<Config_items>();
		for (int i = 0; i < datas.Count; i++) {
			// Duplicate item_id values throw at this Add.
			dic.Add( datas[i].item_id , datas[i] );
		}		
	}
			
	public Config_items GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_items> GetList()
	{
		return datas;   
	}   
    				 
} 
