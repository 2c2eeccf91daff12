/*
 * On the first call to GetInstance, builds a cache of sprites for every MapObjectConf id plus
 * CommonShadow, trying each fixed sprite name under that id's folder. Missing sprites are skipped
 * and ids with none get no entry, so callers must check the id first. ConfigManager must be loaded
 * before the first call.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地图物体的静态图 (样式, 影子): m_PropDic[物体id][图名]
/// 图放在 Resources/Prefabs/MapObjSecond/{物体id}/ 下
/// </summary>
public class ResObjManager
{
	static ResObjManager instance;

	static readonly string[] SpriteNames = { "Sprite_1", "Sprite_1_1", "Sprite_1_2", "Sprite_1_3", "Sprite_1_4", "Sprite_2", "Sprite_2_1",
		"Sprite_Open_1", "Sprite_Close_1", "floor_1_shadow", "floor_2_shadow", "floor_3_shadow", "shadow_1", "shadow_2" };

	public Dictionary<string, Dictionary<string, Sprite>> m_PropDic = new Dictionary<string, Dictionary<string, Sprite>>();

	public static ResObjManager GetInstance()
	{
		if (instance == null)
		{
			instance = new ResObjManager();
			foreach (KeyValuePair<string, List<ConfigClass>> p in ConfigManager.instance.GetConfByName("MapObjectConf"))
			{
				instance.Load(p.Key);
			}
			instance.Load("CommonShadow");
		}
		return instance;
	}

	void Load(string id)
	{
		Dictionary<string, Sprite> dic = new Dictionary<string, Sprite>();
		for (int i = 0; i < SpriteNames.Length; i++)
		{
			Sprite sp = Resources.Load<Sprite>("Prefabs/MapObjSecond/" + id + "/" + SpriteNames[i]);
			if (sp != null)
			{
				dic.Add(SpriteNames[i], sp);
			}
		}
		if (dic.Count > 0)
		{
			m_PropDic.Add(id, dic);
		}
	}
}
