/*
 * Reads planner config tables, stored as JSON arrays in text assets, into one dictionary per table
 * keyed by each row's id; MapObjectConf is the only table loaded. ConfigManager sets itself as
 * instance and loads everything in Awake, so GetConfByName and GetOnlyData work only after that
 * Awake has run. Rows that share an id are kept together in one list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 策划配置表的一行
/// </summary>
public class ConfigClass
{
	public virtual string GetId()
	{
		return string.Empty;
	}
}

/// <summary>
/// 地图物体配置 (Resources/Config/MapObjectConf)
/// </summary>
public class MapObjectConf : ConfigClass
{
	public string objid;
	public string name;
	public string prefabName;
	/// <summary>编辑器物体栏的分组 1-4, 0 不出现在物体栏</summary>
	public int group;
	/// <summary>1 地板, 2 地面物体, 3 角色和障碍, 4 上层</summary>
	public int layerIndex;
	/// <summary>地板可承载的层 (GameCommon.JudgeIsLoad)</summary>
	public int isLoad;
	/// <summary>可藏在本物体里的物体, 逗号分隔</summary>
	public string dropOut;
	/// <summary>重量, 0 可穿过, 大于推力不能推动</summary>
	public int quality;
	/// <summary>1 落水不死且可承载</summary>
	public int islevitate;
	/// <summary>GameAttackProperty</summary>
	public int fightType;
	public int isburning;
	public int ispoisoning;
	public int isblast;
	public int isironFight;
	/// <summary>0 无影子, 1 小影子, 2 大影子</summary>
	public int ShadowStyle;
	public int isMove;
	public int initAspect;
	public int rotateAspect;
	public int openState;
	public int speedAdjust;
	public int linkWith;
	/// <summary>可关联的物体, 逗号分隔</summary>
	public string linkObj;
	public int IsCopy;
	public int StyleCount;

	public override string GetId()
	{
		return objid;
	}
}

/// <summary>
/// 配置管理: 读取 Resources/Config 下的配置表 (json 数组), 按表名和 id 存放
/// </summary>
public class ConfigManager : MonoBehaviour
{
	public static ConfigManager instance;

	/// <summary>
	/// Table name (the row type's Name), then row id, then the rows with that id in file order.
	/// </summary>
	Dictionary<string, Dictionary<string, List<ConfigClass>>> m_ConfDic = new Dictionary<string, Dictionary<string, List<ConfigClass>>>();

	void Awake()
	{
		instance = this;
		LoadAllConfig();
	}

	public void LoadAllConfig()
	{
		Load<MapObjectConf>();
	}

	void Load<T>() where T : ConfigClass
	{
		Dictionary<string, List<ConfigClass>> dic = new Dictionary<string, List<ConfigClass>>();
		// The asset path comes from the class name, for example "Config/MapObjectConf", so the
		// text asset must be named exactly after the row type.
		List<T> list = LitJson.JsonMapper.ToObject<List<T>>(Resources.Load<TextAsset>("Config/" + typeof(T).Name).text);
		for (int i = 0; i < list.Count; i++)
		{
			// Duplicate ids are not rejected; a second row with the same id is appended to the
			// same list.
			if (!dic.ContainsKey(list[i].GetId()))
			{
				dic.Add(list[i].GetId(), new List<ConfigClass>());
			}
			dic[list[i].GetId()].Add(list[i]);
		}
		// Assigning by index replaces a table loaded earlier, so calling LoadAllConfig again
		// reloads it instead of throwing.
		m_ConfDic[typeof(T).Name] = dic;
	}

	public Dictionary<string, List<ConfigClass>> GetConfByName(string name)
	{
		// The indexer throws KeyNotFoundException for a table that was never loaded.
		return m_ConfDic[name];
	}

	public T GetOnlyData<T>(string id) where T : ConfigClass
	{
		Dictionary<string, List<ConfigClass>> dic = GetConfByName(typeof(T).Name);
		if (!dic.ContainsKey(id))
		{
			return null;
		}
		// Only the first row with this id is returned; later duplicates can be reached only
		// through GetConfByName.
		return (T)dic[id][0];
	}
}
