/*
 * Directory entry for a saved map: file name, player name, avatar id and map properties.
 * MapDirData passes every assigned MapProperty through Clone. _MapDirData is a plain variant whose
 * constructor sets filename, level name and map id all to the given name.
 */
using UnityEngine;
using System;

/// <summary>
/// 地图文件夹数据（Json数据转为地图数据）
/// </summary>
public class MapDirData : BaseGameObject, System.ICloneable
{
    /// <summary>
    /// 地图个体文件名
    /// </summary>
    public string Name;
    /// <summary>
    /// 玩家名
    /// </summary>
    public string UserName;
    /// <summary>
    /// 玩家头像
    /// </summary>
    public string HeadId;
    private MapProperty _mp = new MapProperty();

    public MapProperty mp
    {
        get { return _mp; }
        // Assigning null throws, since Clone is called on the value unchecked.
        set { _mp = (MapProperty)value.Clone(); }
    }

    public object Clone()
    {
        // MemberwiseClone shares the _mp reference with the source; call Flush on the copy to give
        // it its own MapProperty.
        return this.MemberwiseClone();
    }

    public void Flush()
    {
        this.mp = (MapProperty)this.mp.Clone();
    }
}
public class _MapDirData
{
    /// <summary>
    /// 地图属性
    /// </summary>
    public MapProperty mp;
    /// <summary>
    /// 地图文件名
    /// </summary>
    public string Name;

    /// <summary>
    /// 文件路径标记
    /// </summary>
    public string SpeName;
    /// <summary>
    /// 创造模式还是游玩模式
    /// </summary>
    public enPlayMode_Path ModeTag;

    public _MapDirData() { }

    public _MapDirData(string name, string spename, enPlayMode_Path tag)
    {
        mp = new MapProperty()
        {
            filename = name,
            lvname = name,
            mapid = name,
        };
        Name = name;
        SpeName = spename;
        ModeTag = tag;
    }
}
