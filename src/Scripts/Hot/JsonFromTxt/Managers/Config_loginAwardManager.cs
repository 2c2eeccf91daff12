/*
 * Loads the Config_loginAward table as a list, first emptying any list loaded earlier.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_loginAwardManager
{  
	public List<Config_loginAward> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		datas = NetConfigManager.Load<Config_loginAward>();
	}
} 
