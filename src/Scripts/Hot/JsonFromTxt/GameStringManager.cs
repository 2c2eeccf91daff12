using System.Collections.Generic;

/// <summary>
/// UI text by id, from the Config_string_* tables (English column).
/// </summary>
public class GameStringManager
{
	static Dictionary<string, string> m_StringDic = new Dictionary<string, string>();

	public static void Init()
	{
		m_StringDic.Clear();
		Add(NetConfigManager.config_string_buttonManager.datas);
		Add(NetConfigManager.config_string_commonManager.datas);
		Add(NetConfigManager.config_string_noticeManager.datas);
		Add(NetConfigManager.config_string_propManager.datas);
		Add(NetConfigManager.config_string_robotManager.datas);
		Add(NetConfigManager.config_string_taskManager.datas);
		Add(NetConfigManager.config_string_tipsManager.datas);
		Add(NetConfigManager.config_string_titleManager.datas);
	}

	static void Add<T>(List<T> list) where T : Config_string
	{
		for (int i = 0; i < list.Count; i++) {
			m_StringDic[list[i].id] = list[i].en;
		}
	}

	/// <summary>
	/// The text of a key, or the key itself when there is none.
	/// </summary>
	public static string GetString(string key)
	{
		string value;
		if (key != null && m_StringDic.TryGetValue(key, out value))
			return value;
		return key;
	}
}
