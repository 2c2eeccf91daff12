/*
 * Loads the Config_shop table indexed by goods_id, and GetData returns null for an unknown id.
 * GetList returns the loaded list itself, so any change a caller makes to it affects this manager.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_shopManager
{  
	Dictionary<int, Config_shop> dic = new Dictionary<int, Config_shop>();
	
	public List<Config_shop> datas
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
		datas = NetConfigManager.Load<Config_shop>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].goods_id , datas[i] );
		}		
	}
			
	public Config_shop GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_shop> GetList()
	{
		return datas;   
	}   
} 
