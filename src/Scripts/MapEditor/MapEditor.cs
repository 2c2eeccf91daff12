/*
 * Static save and load entry points for .lmd map files. Saving serializes a MapData into a
 * DataStream, GZip-compresses the bytes and writes them to the creation folder under the map's
 * filename. Each file loader reads the bytes, un-gzips them, and deserializes either the whole
 * MapData through Load or only the property block for directory entries. The loaders differ in how
 * they build the path: level data, story level, creation, history, a tagged user folder or a full
 * path.
 */
using System.IO;
using UnityEngine;


/// <summary>
/// 地图编辑器
/// </summary>
public class MapEditor
{
    /// <summary>
    /// 保存关卡数据
    /// </summary>
    /// <param name="md"></param>
    /// <returns></returns>
    public static void SaveLevelData(MapData md)
    {
        DataStream data = new DataStream(true);
        md.Serialize(data);
        WriteDataToFile(md, data);
    }

    /// <summary>
    /// 写入文件数据
    /// </summary>
    /// <param name="data"></param>
    private static void WriteDataToFile(MapData md, DataStream data)
    {
        // The name comes from mp.filename, so maps sharing a filename overwrite each other;
        // filename abc writes abc.lmd.
        string path = GameConst.GetLevelDataPath_Create() + md.mp.filename + ".lmd";

        GameCommon.WriteByteToFile(GameCommon.CompressGZip(data.ToByteArray()), path);
        Debug.Log("save path : " + path);
    }
    /// <summary>
    /// 读取文件数据，转化成地图数据
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static MapData LoadLevel(string mapid)
    {
        byte[] data = GameCommon.ReadByteToFile(GameConst.GetLevelDataFilePath(mapid + ".lmd"));
        return Load(data);
    }

    /// <summary>
    /// 读取文件数据，转化成地图数据
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static MapData LoadGameLevel(string mapid, bool isStory)
    {
        // isStory picks the story level folder instead of the level data folder; the file name is
        // mapid plus .lmd either way.
        byte[] data;
        if (isStory)
        {
            data = GameCommon.ReadByteToFile(GameConst.GetStoryLevelFilePath(mapid + ".lmd"));
        }
        else
        {
            data = GameCommon.ReadByteToFile(GameConst.GetLevelDataFilePath(mapid + ".lmd"));
        }
        return Load(data);
    }

    /// <summary>
    /// 读取Gzip压缩之后文件数据，转化成地图数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static MapData Load(byte[] levelGzipData)
    {
        // Expects GZip-compressed bytes in the form SaveLevelData writes.
        byte[] b = GameCommon.UnGZip(levelGzipData);
        DataStream data = new DataStream(b, true);
        MapData md = new MapData();
        md.Deserialize(data);
        return md;
    }

    /// <summary>
    /// 读取文件数据，转化成地图属性
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static MapDirData LoadLevelDir(string mapid)
    {
        byte[] data = GameCommon.ReadByteToFile(GameConst.GetLevelDataFilePath(mapid + ".lmd"));
        byte[] b = GameCommon.UnGZip(data);
        DataStream ds = new DataStream(b, true);
        MapData md = new MapData();
        // Only the property block is read and the object records are left unread; the MapDirData
        // setter clones the returned properties.
        return new MapDirData() { mp = md.DeserializeDir(ds) };
    }
    /// <summary>
    /// 读取文件数据，转化成地图属性
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static _MapDirData LoadLevelDir_Struct(string mapid, int tag = 0)
    {
        // tag picks the user subfolder through GameString.GetAppPathByInt; the editor path uses 0
        // and the history path uses 1.
        string levelAppDatafile = GameConst.GetLevelDataPath_User() + GameString.GetAppPathByInt(tag) + "/";
        byte[] data = GameCommon.ReadByteToFile(levelAppDatafile + mapid + ".lmd");
        byte[] b = GameCommon.UnGZip(data);
        DataStream ds = new DataStream(b, true);
        MapData md = new MapData();
        return new _MapDirData() { mp = md.DeserializeDir(ds) };
    }


    /// <summary>
    /// 读取玩家关卡数据
    /// </summary>
    /// <param name="mapid"></param>
    /// <returns></returns>
    public static MapData LoadLevelForEditor(string mapid)
    {
        byte[] data = GameCommon.ReadByteToFile(LevelForEditor_Path(mapid));
        return Load(data);
    }

    /// <summary>
    /// 制作关卡完整路径
    /// </summary>
    /// <param name="mapid"></param>
    /// <returns></returns>
    public static string LevelForEditor_Path(string mapid)
    {
        string levelAppDatafile = GameConst.GetLevelDataPath_User() + GameString.GetAppPathByInt(0) + "/";
        return levelAppDatafile + mapid + ".lmd";
    }

    /// <summary>
    /// 游玩过的关卡完整路径
    /// </summary>
    /// <param name="mapid"></param>
    /// <returns></returns>
    public static string LevelForHistory_Path(string mapid)
    {
        string levelAppDatafile = GameConst.GetLevelDataPath_User() + GameString.GetAppPathByInt(1) + "/";
        return levelAppDatafile + mapid + ".lmd";
    }

    /// <summary>
    /// 返回满足条件的文件全路径
    /// </summary>
    /// <param name="mapid"></param>
    /// <param name="_tag">enPlayMode_Path</param>
    /// <returns></returns>
    public static string GetLevelPathByTag(long mapid, enPlayMode_Path _tag)
    {
        // Here the folder is the enum member's name, and it is created if missing, so the path is
        // usable before a first save.
        string levelAppDatafile = GameConst.GetLevelDataPath_User() + _tag + "/";
        if (!System.IO.Directory.Exists(levelAppDatafile))
        {
            System.IO.Directory.CreateDirectory(levelAppDatafile);
        }

        // A numeric mapid is written in decimal, e.g. 42 gives 42.lmd.
        return levelAppDatafile + mapid + ".lmd";
    }

    /// <summary>
    /// 读取游玩数据
    /// </summary>
    /// <param name="mapid"></param>
    /// <returns></returns>
    public static MapData LoadLevelForHistory(string mapid)
    {
        byte[] data = GameCommon.ReadByteToFile(LevelForHistory_Path(mapid));
        return Load(data);
    }

    /// <summary>
    /// 根据绝对路径加载数据
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static MapData LoadLevelByFullPath(string path)
    {
        byte[] data = GameCommon.ReadByteToFile(path);
        return Load(data);
    }

}
