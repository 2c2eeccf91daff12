/*
 * Loads the Config_photo table as a list, first emptying any list loaded earlier.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_photoManager
{  
	public List<Config_photo> datas
	{
		get ;
		private set ;
	}

	public void Load()
	{
		if (datas != null) {
			datas.Clear();
		}
		datas = NetConfigManager.Load<Config_photo>();
	}
} 
