/*
 * Fills a scroll list with one entry per save from GameEditorManager.LoadSaveList, instantiating a
 * prefab under the viewport content and handing each entry its save data and the mode flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUISaveDataList : BaseUnityObject
{
    //初始化
    //true is edit, false is player
    public void Init(bool EditorOrPlay)
    {
        //Content
        //获取内容框
        RectTransform content = transform.Find("SaveDataList").Find("Viewport").Find("Content").GetComponent<RectTransform>();

        //获取存档列表
        List<MapDirData> data = GameEditorManager.LoadSaveList();

        //设置内容大小
        content.sizeDelta = new Vector2(0, 100 * data.Count + 50 * data.Count + 50);

        //获取预制体
        GameObject prefab = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/SaveDataSprite");

        //加载
        for (int i = 0; i < data.Count; ++i)
        {
            GameObject go = Instantiate<GameObject>(prefab);
            go.transform.SetParent(content, false);
            GameEditorUISaveData saveData = go.GetComponent<GameEditorUISaveData>();
            // Entries are 100 tall with 50-unit gaps, so item 0 sits at y -100 and item 1 at -250,
            // matching the content height of 150 per save plus 50.
            go.transform.localPosition = new Vector3(0, -(100 * (i + 1) + 50 * i));
            saveData.Init(this, data[i], EditorOrPlay);
        }
    }
}
