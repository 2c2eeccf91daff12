/*
 * Loads teaching rows keyed by teach_id and can also collect all rows of one teach_group in load
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_teachManager
{  
	Dictionary<int, Config_teach> dic = new Dictionary<int, Config_teach>();
	
	public List<Config_teach> datas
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
		datas = NetConfigManager.Load<Config_teach>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].teach_id , datas[i] );
		}		
	}
			
	public Config_teach GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_teach> GetList()
	{
		return datas;   
	}   
    				 
	/// <summary>
	/// Scans every row on each call and returns a new list, which is empty when no row has that
	/// group; Load must have run first.
	/// </summary>
	public List<Config_teach> GetTeachGroupData(int groupId)
	{
		List<Config_teach> list = new List<Config_teach>();
		for (int i = 0; i < datas.Count; i++) 
		{
			if(datas[i].teach_group ==groupId)
			{
				list.Add(datas[i]);
			}
		}
		return list;
	}
}
