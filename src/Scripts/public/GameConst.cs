/*
 * Returns the folders under Application.persistentDataPath for player levels, story levels and
 * level images, and creates each folder before returning it. Player folders sit under one fixed
 * subfolder and take enPlayMode_Path names: Create holds made levels and History holds played
 * ones. Story levels are copied out of Resources into the Story folder before their path is handed
 * back.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 关卡文件的路径
/// 玩家关卡: persistentDataPath/世界/{enPlayMode_Path}/{id}.lmd ('界' 之后的部分是服务器上的相对路径)
/// </summary>
public class GameConst
{
	static string Dir(string path)
	{
		// Creating a folder that already exists does nothing, so each getter can be called
		// repeatedly.
		Directory.CreateDirectory(path);
		return path;
	}

	public static string GetLevelDataPath_User()
	{
		return Dir(Application.persistentDataPath + "/世界/");
	}

	public static string GetLevelDataPath_Create()
	{
		return Dir(GetLevelDataPath_User() + GameString.GetAppPathByInt(0) + "/");
	}

	public static string GetLevelDataPath_History()
	{
		return Dir(GetLevelDataPath_User() + GameString.GetAppPathByInt(1) + "/");
	}

	public static string GetLevelDataPath_Collection()
	{
		return Dir(GetLevelDataPath_User() + enPlayMode_Path.Collection + "/");
	}

	public static string GetLevelDataPath()
	{
		return GetLevelDataPath_Create();
	}

	public static string GetLevelDataFilePath(string filename)
	{
		return GetLevelDataPath() + filename;
	}

	/// <summary>
	/// 剧情关卡随游戏发布 (Resources/Story/{id}.bytes), 读取前写到 persistentDataPath/Story/{id}.lmd
	/// </summary>
	public static string GetStoryLevelFilePath(string filename)
	{
		string dir = Dir(Application.persistentDataPath + "/Story/");
		TextAsset level = Resources.Load<TextAsset>("Story/" + Path.GetFileNameWithoutExtension(filename));
		if (level != null)
		{
			File.WriteAllBytes(dir + Path.GetFileNameWithoutExtension(filename) + ".lmd", level.bytes);
		}
		return dir + filename;
	}

	public static string GetLevelImagePath()
	{
		return Dir(Application.persistentDataPath + "/LevelImage");
	}
}

public class GameString
{
	/// <summary>
	/// 0 制作的关卡, 1 玩过的关卡
	/// </summary>
	public static string GetAppPathByInt(int tag)
	{
		// The cast is unchecked, so 0 gives Create and 1 gives History, while an int with no
		// member turns into its digits: 9 gives "9".
		return ((enPlayMode_Path)tag).ToString();
	}
}
