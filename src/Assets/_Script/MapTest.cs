/*
 * At start, loads all configs, then loads level "aaa1" and logs its name and map id; SaveLevelTest
 * saves objlist under that same id.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapTest : MonoBehaviour {

    /// <summary>
    /// Unity serializes this public list; SaveLevelTest stores it as the level's objects.
    /// </summary>
    public List<MapObjSingleManager> objlist = new List<MapObjSingleManager>();

    void Start()
    {
        ConfigManager.instance.LoadAllConfig();
        LoadLevelTest();
    }

    public void LoadLevelTest()
    {
        // Uses the same id that SaveLevelTest writes.
        MapData data = MapEditor.LoadLevel("aaa1");
        Debug.Log("name : " + data.mp.lvname + "   mapid : " + data.mp.mapid);
    }

    public void SaveLevelTest()
    {
        MapProperty mp = new MapProperty();
        mp.lvname = "测试关卡1";
        mp.mapid = "aaa1";
        MapEditor.SaveLevelData(new MapData { objlist = objlist, mp = mp});
    }



    // Update is called once per frame
    void Update () {
    }

    void OnGUI()
    {
        if(GUI.Button(new Rect(150, 100, 100, 30), "savemap"))
        {
            
        }
    }
}
