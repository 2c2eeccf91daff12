/*
 * Loads level item rows and indexes them twice, by levelitem_id and by levelitem_model.
 * GetPriceForGameID answers price lookups by model name.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_levelitemManager
{  
	public Dictionary<string,Config_levelitem> m_ItemDic;
	Dictionary<int, Config_levelitem> dic = new Dictionary<int, Config_levelitem>();
	
	public List<Config_levelitem> datas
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
		datas = NetConfigManager.Load<Config_levelitem>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].levelitem_id , datas[i] );
		}		
		LoadForGameID ();
	}
			
	public Config_levelitem GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_levelitem> GetList()
	{
		return datas;   
	}

	void LoadForGameID()
	{
		// A new dictionary is made each time, so reloading never meets old model keys; a
		// duplicated levelitem_model throws.
		m_ItemDic = new Dictionary<string, Config_levelitem>();
		for (int i = 0; i < datas.Count; i++) {
			m_ItemDic.Add( datas[i].levelitem_model ,datas[i] );
		}	
	}
		
	/// <summary>
	/// 获取价格
	/// </summary>
	/// <returns>The price for game I.</returns>
	/// <param name="id">Identifier.</param>
	public int GetPriceForGameID(string id)
	{
		// Needs Load first, since m_ItemDic is null until then; a row with unlock_res 50 yields
		// 50, and an unknown model yields -1.
		if (m_ItemDic.ContainsKey (id))
			return m_ItemDic [id].unlock_res;
		else
			return -1;

	}
}
