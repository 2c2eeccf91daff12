/*
 * Loads task rows and indexes them by gametask_id. It also groups them by gametask_groupid and
 * then by taskgroup_nub, and both dictionaries are public.
 */
using UnityEngine;
using System.Collections.Generic;

public class Config_taskoneManager
{  
	public Dictionary<int, Config_taskone> dic = new Dictionary<int, Config_taskone>();
	public Dictionary <int,Dictionary<int, Config_taskone>> m_ItemDic = new Dictionary<int, Dictionary<int, Config_taskone>>();
	public List<Config_taskone> datas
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
		// Without this, a second Load would find existing groups and throw on repeated
		// taskgroup_nub keys.
		m_ItemDic.Clear();
		datas = NetConfigManager.Load<Config_taskone>();
		for (int i = 0; i < datas.Count; i++) {
			dic.Add( datas[i].gametask_id , datas[i] );
		}		
		for( int i=0 ; i<datas.Count ; i++ )
		{
			Config_taskone val=datas[i];
			// For example, rows with group 10 and nubs 1 and 2 end up as m_ItemDic[10][1] and
			// m_ItemDic[10][2].
			if( m_ItemDic.ContainsKey( val.gametask_groupid ))
			{
				m_ItemDic [ val.gametask_groupid].Add( val.taskgroup_nub, val);
			}else
			{
				Dictionary<int, Config_taskone> dicChild = new Dictionary<int, Config_taskone>();
				dicChild.Add( val.taskgroup_nub,val);
				m_ItemDic.Add( val.gametask_groupid, dicChild );
			}
		}
	}	
			
	public Config_taskone GetData(int id)
	{
		if (!dic.ContainsKey(id)) 
			return null;
		return dic[id];   
	}   

	public List<Config_taskone> GetList()
	{
		return datas;   
	}   
    				 
} 
