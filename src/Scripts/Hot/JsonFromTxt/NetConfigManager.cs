/*
 * Holds one static manager per configuration table and fills them all in LoadData. Each manager's
 * Load calls the generic Load, which reads a JSON text asset named after the row type from
 * Resources/Config and maps it with LitJson to a list. Until LoadData runs, every manager field is
 * null. Code that reads them, such as GameStringManager.Init with the string managers, must
 * therefore run after it.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetConfigManager
{
	/// <summary>
	/// These fields are public and static and shared by all callers. They are assigned only in
	/// LoadData, which swaps in new manager objects each time it runs.
	/// </summary>
	public static Config_chapterManager chapterManager;
	public static Config_levelManager levelManager;
	public static Config_worldlevelManager worldlevelManager;
	public static Config_worldunlockManager _worldunlockManager;
	public static Config_taskoneManager taskoneManager;
	public static Config_itemsManager itemsManager;
	public static Config_levelitemManager levelitemManager;
	public static Config_recommendedManager recommendedManager;
	public static Config_challenge_Manager challengeManager;
	public static Config_challengegiftManager challengegiftManager;
	public static Config_redeemManager redeemManager;
	public static Config_shareAwardManager _shareAwardManager;
	public static Config_videoAwardManager _videoAwardManager;
	public static Config_teachManager _teachManager;
	public static Config_teachLevelManager _teachLevelManager;
	public static Config_urlManager config_urlManager;
	public static Config_shopManager shopConfigManager;
	public static Config_playerManager _playerConfigManager;
	public static Config_flagManager _flagManager;
	public static Config_photoManager _photoManager;
	public static Config_loginAwardManager _loginAwardManager;
	public static Config_leveladsManager config_leveladsManager;
	public static Config_activityConditionManager config_activityConditionManager;
	public static Config_levelcountManager _levelcountManager;
	public static Config_string_buttonManager config_string_buttonManager;
	public static Config_string_commonManager config_string_commonManager;
	public static Config_string_noticeManager config_string_noticeManager;
	public static Config_string_propManager config_string_propManager;
	public static Config_string_robotManager config_string_robotManager;
	public static Config_string_taskManager config_string_taskManager;
	public static Config_string_tipsManager config_string_tipsManager;
	public static Config_string_titleManager config_string_titleManager;

	/// <summary>
	/// Reads Resources/Config/&lt;model name&gt;.json: an array of objects keyed by field name.
	/// </summary>
	public static List<T> Load<T>()
	{
		// The path has no extension: for example, Config_shop resolves to Config/Config_shop. If
		// no such TextAsset exists, Resources.Load returns null and reading text throws
		// NullReferenceException.
		TextAsset text = Resources.Load<TextAsset>("Config/" + typeof(T).Name);
		// Each call parses the text again and returns a new list. The managers keep that list as
		// their datas.
		return LitJson.JsonMapper.ToObject<List<T>>(text.text);
	}

	/// <summary>
	/// Each line creates a manager, stores it in its field, and only then calls Load, so the field
	/// is set even if that Load throws. An exception stops every later table from loading. Calling
	/// LoadData again replaces each manager with a new one instead of reloading it in place.
	/// </summary>
	public static void LoadData()
	{
		(chapterManager = new Config_chapterManager()).Load();
		(levelManager = new Config_levelManager()).Load();
		(worldlevelManager = new Config_worldlevelManager()).Load();
		(_worldunlockManager = new Config_worldunlockManager()).Load();
		(taskoneManager = new Config_taskoneManager()).Load();
		(itemsManager = new Config_itemsManager()).Load();
		(levelitemManager = new Config_levelitemManager()).Load();
		(recommendedManager = new Config_recommendedManager()).Load();
		(challengeManager = new Config_challenge_0Manager()).Load();
		(challengegiftManager = new Config_challengegiftManager()).Load();
		(redeemManager = new Config_redeemManager()).Load();
		(_shareAwardManager = new Config_shareAwardManager()).Load();
		(_videoAwardManager = new Config_videoAwardManager()).Load();
		(_teachManager = new Config_teachManager()).Load();
		(_teachLevelManager = new Config_teachLevelManager()).Load();
		(config_urlManager = new Config_urlManager()).Load();
		(shopConfigManager = new Config_shopManager()).Load();
		(_playerConfigManager = new Config_playerManager()).Load();
		(_flagManager = new Config_flagManager()).Load();
		(_photoManager = new Config_photoManager()).Load();
		(_loginAwardManager = new Config_loginAwardManager()).Load();
		(config_leveladsManager = new Config_leveladsManager()).Load();
		(config_activityConditionManager = new Config_activityConditionManager()).Load();
		(_levelcountManager = new Config_levelcountManager()).Load();
		(config_string_buttonManager = new Config_string_buttonManager()).Load();
		(config_string_commonManager = new Config_string_commonManager()).Load();
		(config_string_noticeManager = new Config_string_noticeManager()).Load();
		(config_string_propManager = new Config_string_propManager()).Load();
		(config_string_robotManager = new Config_string_robotManager()).Load();
		(config_string_taskManager = new Config_string_taskManager()).Load();
		(config_string_tipsManager = new Config_string_tipsManager()).Load();
		(config_string_titleManager = new Config_string_titleManager()).Load();
	}
}
