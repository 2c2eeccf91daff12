/*
 * Loads video award rows, whose fields are all strings, and indexes them by the string award_id.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_videoAwardManager
{  
	Dictionary<string, Config_videoAward> dic = new Dictionary<string, Config_videoAward>();
	
	public List<Config_videoAward> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		// Cleared so a repeated Load does not re-add existing award ids.
		dic.Clear();
		datas = NetConfigManager.Load<Config_videoAward>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].award_id , datas[i] );
		}		
	}
			
	public Config_videoAward GetData(string id)
	{
		// Unknown ids give null, and a null id throws ArgumentNullException.
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_videoAward> GetList()
	{
		return datas;   
	}   
    				 
} 
