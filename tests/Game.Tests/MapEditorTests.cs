/*
 * Builds a level in memory from every map object config whose group is not 0, saves it with
 * MapEditor.SaveLevelData and reads it back by its id with MapEditor.LoadLevelForEditor. It then
 * compares the two object lists in order, field by field. SPY_DATA is set to a new directory under
 * the temp path, with a GUID in its name, before the engine is reset and the config manager is
 * created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("InProcess")]
public class MapEditorTests
{
    [Fact]
    public void SavedLevelReadsBackWithTheSameObjects()
    {
        Environment.SetEnvironmentVariable("SPY_DATA", Path.Combine(Path.GetTempPath(), "spy-map-" + Guid.NewGuid().ToString("N")));
        EngineHost.Reset();
        new GameObject("Config").AddComponent<ConfigManager>();
        MapData md = new MapData();
        // The map id, level name and file name are all "101", the same id the load below asks for.
        md.mp.mapid = md.mp.lvname = md.mp.filename = "101";
        foreach (KeyValuePair<string, List<ConfigClass>> p in ConfigManager.instance.GetConfByName("MapObjectConf"))
        {
            MapObjectConf conf = (MapObjectConf)p.Value[0];
            // Only the first config of each entry is used, and group 0 configs are left out of the
            // level.
            if (conf.group == 0)
                continue;
            MapObjSingleManager obj = GameCommon.CreateMapObjById(conf.GetId());
            // X comes from the list position: the first object sits at -12.5, the second at -11.5.
            // Y is the config's layer index minus 0.5.
            obj.transform.position = new Vector3(md.objlist.Count - 12.5f, conf.layerIndex - 0.5f);
            // Scene ids are 1-based in list order, so the second object gets 2.
            obj.myData.OnlySceneId = md.objlist.Count + 1;
            obj.myData.StateId = conf.StyleCount;
            obj.Speed = 2;
            md.objlist.Add(obj);
        }
        // Links the first object to scene id 2, the second object, so a non-empty Link list goes
        // through the round trip. This needs at least two configs with a group other than 0.
        md.objlist[0].Link.Add(2);
        MapEditor.SaveLevelData(md);

        MapData back = MapEditor.LoadLevelForEditor("101");

        Assert.Equal("101", back.mp.mapid);
        Assert.Equal(md.objlist.Count, back.objlist.Count);
        for (int i = 0; i < md.objlist.Count; i++)
        {
            MapObjSingleManager a = md.objlist[i], b = back.objlist[i];
            Assert.Equal(a.myConf.GetId(), b.myConf.GetId());
            Assert.Equal(a.transform.position, b.transform.position);
            Assert.Equal(a.myData.OnlySceneId, b.myData.OnlySceneId);
            Assert.Equal(a.myData.StateId, b.myData.StateId);
            Assert.Equal(a.Speed, b.Speed);
            Assert.Equal(a.Link, b.Link);
        }
    }
}
