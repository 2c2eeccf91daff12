/*
 * Holds a map's properties and its placed objects and converts them to and from a DataStream. The
 * layout is the property block, a signed 32-bit object count, then each object's own record.
 * DeserializeDir reads only the property block, so directory listings skip the object data.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地图数据
/// </summary>
public class MapData
{
    /// <summary>
    /// 地图属性
    /// </summary>
    public MapProperty mp = new MapProperty();
    /// <summary>
    /// 地图数据
    /// </summary>
    public List<MapObjSingleManager> objlist = new List<MapObjSingleManager>();

    /// <summary>
    /// 序列化
    /// </summary>
    /// <param name="writer"></param>
    public virtual void Serialize(DataStream writer)
    {
        mp.Serialize(writer);
        // Null entries are counted out first so the written count matches the records that follow.
        int count = 0;
        for (int i = 0; i < objlist.Count; i++)
        {
            if (objlist[i] != null)
            {
                count++;
            }
        }
        writer.WriteSInt32(count);
        for (int i = 0; i < objlist.Count; i++)
        {
            BaseMapObject tobj = (BaseMapObject)objlist[i];
            if (tobj != null)
            {
                // Each object copies its GameObject name into its data and saves its state before
                // it is written.
                tobj.myData.Name = tobj.name;
                tobj.SaveData();
                tobj.Serialize(writer);
            }
        }
    }
    /// <summary>
    /// 反序列化
    /// </summary>
    /// <param name="writer"></param>
    public virtual void Deserialize(DataStream reader)
    {
        mp.Deserialize(reader);
        int count = reader.ReadSInt32();
        for (int i = 0; i < count; i++)
        {
            MapObjSingleManager obj = BaseMapObject.CreateObj(reader);
            objlist.Add(obj);
        }
    }
    /// <summary>
    /// 反序列化地图属性
    /// </summary>
    /// <param name="reader"></param>
    public virtual MapProperty DeserializeDir(DataStream reader)
    {
        mp.Deserialize(reader);
        return mp;
    }
}
