/*
 * Records game events by writing one line per call to the Unity console. Each public method pairs
 * a tag with a category enum and its details, and passes them to Log, which joins the values with
 * commas. Enum values are written by name: UserOpt(UserOpt_Type.Story_Enter) logs "GameEventLog
 * UserOpt: Story_Enter,0,0,0". The class does nothing with the data beyond Debug.Log.
 */
using UnityEngine;

/// <summary>
/// BattleRecord logs these by member name, so renaming a member changes the logged text.
/// </summary>
public enum BattleResult
{
	successed,
	failed,
	exited
}

/// <summary>
/// 打点: 玩家操作, 战斗, 资源和代币的进出, 视频广告 (写入日志)
/// </summary>
public class GameEventLog
{
	/// <summary>
	/// Members are logged by name only. Reordering them leaves the logs unchanged, but renaming one
	/// changes every line logged for that event.
	/// </summary>
	public enum UserOpt_Type
	{
		Create_0_Enter, Create_1_1, Create_1_2, Create_1_3, Create_1_Delete, Create_1_Return, Create_2, Create_2_1,
		Create_2_2, Create_2_Click, Create_2_Return, Create_3, Create_3_1, Create_3_2, Create_3_3, Create_3_Return,
		Create_4, Create_4_Return, Editor_Help, Editor_Play, Editor_Return, Editor_ReturnSave_DontSave,
		Editor_ReturnSave_Save, Editor_Save, LevelMode_Enter, Level_1_2, Level_1_3, Level_1_Return,
		Level_1_WorldTitle, Level_2, Level_2_1, Level_2_2, Level_2_3, Level_2_Return, Level_3, Level_3_1,
		Level_3_2, Level_3_3, Level_3_3_Enter, Level_3_4, Level_3_5, Level_3_6, Level_3_7, Level_3_Return, Level_4,
		Level_4_1, Level_4_2, Level_4_3, Level_4_4, Level_4_5, Level_4_Return, Level_5, Level_5_1, Level_5_2,
		Level_5_3, Level_5_Return, Level_6, Level_6_Return, Main_0_Gold, Main_0_Life, Main_Config,
		Register_Country, Register_Head, Register_Name, Register_Return, Register_True, Story_Config, Story_Enter,
		Story_Fail_Quit, Story_Fail_Reset, Story_Reset, Story_Return, Story_Success_Next, Story_Success_Quit,
		Story_Success_Reset, Teach_First_Level_1, Teach_Story_Config_2, Teach_Story_Config_3, Teach_Story_Config_4,
		Teach_Story_Flush_2, Teach_Story_Flush_3, Teach_Story_Flush_4, Teach_Story_Return_2, Teach_Story_Return_3,
		Teach_Story_Return_4, Teach_Story_Skim_2, Teach_Story_Skim_3, Teach_Story_Skim_4,
		Teach_Story_Success_Next_1, Teach_Story_Success_Next_2, Teach_Story_Success_Next_3,
		Teach_Story_Success_Next_4, Teach_Story_Success_Reset_1, Teach_Story_Success_Reset_2,
		Teach_Story_Success_Reset_3, Teach_Story_Success_Reset_4, World_Fail_Quit, World_Fail_Reset, World_Reset,
		World_Return, World_Success_Next, World_Success_Quit, World_Success_Reset
	}

	public enum BattleRecord_Type
	{
		Challenge, Every, Rank, Skytower, Story, Test, World
	}

	public enum ResInput_Type
	{
		Daily_Activity, Daily_Level_Recover, Login_rewards, Shop, Skyscraper, Story, Story_Recover, Watch_viodeo,
		World_Tour, World_Tour_Recover
	}

	public enum ResOutput_Type
	{
		Daily_Level, Story, World_Tour
	}

	public enum TokenInput_Type
	{
		Daily_Activity, FBshare, Login_rewards, PaymentBasePresented, Skyscraper, Story, Watch_viodeo, World_Tour
	}

	public enum TokenOutput_Type
	{
		Browsing_full_view, Character_store, Life_Store, Resurrection, Unlock_Goods, Unlock_new_space
	}

	public enum Video_Type
	{
		ActivityAd, BuildResurrection, Buildfullview, DailyResurrection, Dailyfullview, Insertvideo,
		RankResurrection, Rankfullview, SkyscraperResurrection, Skyscraperfullview, StoryResurrection,
		Storyfullview, WorldResurrection, Worldfullview
	}

	/// <summary>
	/// Defaults fill unused fields with "0" or 0, so every line for a tag has the same number of
	/// fields.
	/// </summary>
	public static void UserOpt(UserOpt_Type type, string id = "0", int count = 0, string ext = "0")
	{
		Log("UserOpt", type, id, count, ext);
	}

	/// <summary>
	/// Only BattleRecord also carries a duration and a BattleResult, which gives six fields after
	/// the tag.
	/// </summary>
	public static void BattleRecord(BattleRecord_Type type, string id, int time, BattleResult result, int count = 0, string ext = "0")
	{
		Log("BattleRecord", type, id, time, result, count, ext);
	}

	/// <summary>
	/// id is an object here and is logged through its ToString; null logs as an empty field.
	/// </summary>
	public static void ResInput(ResInput_Type type, object id, int count = 0, string ext = "0")
	{
		Log("ResInput", type, id, count, ext);
	}

	public static void ResOutput(ResOutput_Type type, object id, int count = 0, string ext = "0")
	{
		Log("ResOutput", type, id, count, ext);
	}

	public static void TokenInput(TokenInput_Type type, object id, int count = 0, string ext = "0")
	{
		Log("TokenInput", type, id, count, ext);
	}

	public static void TokenOutput(TokenOutput_Type type, object id, int count = 0, string ext = "0")
	{
		Log("TokenOutput", type, id, count, ext);
	}

	public static void Video(Video_Type type, string id, int count = 0, string ext = "0")
	{
		Log("Video", type, id, count, ext);
	}

	/// <summary>
	/// Task has no category enum, so nature is logged as a raw number.
	/// </summary>
	public static void Task(int nature, int id, int count, string ext)
	{
		Log("Task", nature, id, count, ext);
	}

	static void Log(string tag, params object[] data)
	{
		// Fields are separated only by commas, so a comma inside id or ext reads as an extra
		// field.
		Debug.Log("GameEventLog " + tag + ": " + string.Join(",", data));
	}
}
