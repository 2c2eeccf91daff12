/*
 * Loads the Config_levelcount table as a list, first emptying any list loaded earlier.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_levelcountManager
{  
	public List<Config_levelcount> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		datas = NetConfigManager.Load<Config_levelcount>();
	}
} 
