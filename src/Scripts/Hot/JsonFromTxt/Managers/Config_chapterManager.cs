/*
 * Holds the chapter table: Load fills a list and a chapter_id index, GetData looks up one chapter,
 * and GetList returns the whole list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_chapterManager
{  
	Dictionary<int, Config_chapter> dic = new Dictionary<int, Config_chapter>();
	
	public List<Config_chapter> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			// Empties the previous list object, which also empties any list a caller got earlier
			// from GetList.
			datas.Clear();
		}
		dic.Clear();
		datas = NetConfigManager.Load<Config_chapter>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].chapter_id , datas[i] );
		}		
	}
			
	public Config_chapter GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_chapter> GetList()
	{
		return datas;   
	}   
    				 
} 
