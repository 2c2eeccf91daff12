/*
 * Builds a four-tab palette menu: Init clones the single Tag_1 button into four tabs, scales their
 * positions to the screen width, and keeps four lists of map-object sprites, one per tab. Clicking
 * a tab highlights it, draws it above its siblings, activates only its sprite list and hides the
 * rest. It then passes that list's size divided by five to a float callback supplied by the
 * caller. Init ends by selecting the first tab.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GameEditorUIScrollMenu : BaseUnityObject
{
    //标签
    public Button m_Tag_1;
    //标签
    public Button m_Tag_2;
    //标签
    public Button m_Tag_3;
    //标签
    public Button m_Tag_4;
    //回调
    public CallBack_1_float m_CallBack;

    //Spirte
    public List<GameEditorMapObjSprite> m_Sprite_1;
    /// <summary>
    /// Each list belongs to one tab; only the selected tab's list is left active.
    /// </summary>
    public List<GameEditorMapObjSprite> m_Sprite_2;
    public List<GameEditorMapObjSprite> m_Sprite_3;
    public List<GameEditorMapObjSprite> m_Sprite_4;

    //用于屏幕适配
    private float Scalf;

    //初始化
    public void Init(CallBack_1_float callback, List<GameEditorMapObjSprite> sprite_1, List<GameEditorMapObjSprite> sprite_2, List<GameEditorMapObjSprite> sprite_3, List<GameEditorMapObjSprite> sprite_4)
    {
        // Scale factor against a 640-wide layout: at 1280 pixels wide Scalf is 2, so every tab
        // offset below is doubled.
        Scalf = Screen.width / 640f;

        // Only Tag_1 exists in the hierarchy; the other three tabs are cloned from it, so they
        // share the child 0 and child 1 layout that the tab handlers toggle.
        m_Tag_1 = transform.Find("Tag_1").GetComponent<Button>();
        GameObject go = Instantiate(m_Tag_1.gameObject);
        // Passing false keeps the clone's local layout values instead of preserving its world
        // position when it is reparented.
        go.transform.SetParent(transform, false);
        m_Tag_2 = go.GetComponent<Button>();
        GameObject go_3 = Instantiate(m_Tag_1.gameObject);
        go_3.transform.SetParent(transform, false);
        m_Tag_3 = go_3.GetComponent<Button>();
        GameObject go_4 = Instantiate(m_Tag_1.gameObject);
        go_4.transform.SetParent(transform, false);
        m_Tag_4 = go_4.GetComponent<Button>();
        // The callback must be stored before Tag_1_ButtonCallBack runs below, because that call
        // invokes it.
        m_CallBack = callback;

        // These strings are assigned as-is as the tab captions.
        m_Tag_1.transform.Find("Text").GetComponent<Text>().text = "title_14";
        m_Tag_2.transform.Find("Text").GetComponent<Text>().text = "title_15";
        m_Tag_3.transform.Find("Text").GetComponent<Text>().text = "title_16";
        m_Tag_4.transform.Find("Text").GetComponent<Text>().text = "title_17";

        m_Tag_1.onClick.AddListener(Tag_1_ButtonCallBack);
        m_Tag_2.onClick.AddListener(Tag_2_ButtonCallBack);
        m_Tag_3.onClick.AddListener(Tag_3_ButtonCallBack);
        m_Tag_4.onClick.AddListener(Tag_4_ButtonCallBack);

        // The lists must be set before the first tab is selected, because that handler loops over
        // all four; a null list would throw there.
        m_Sprite_1 = sprite_1;
        m_Sprite_2 = sprite_2;
        m_Sprite_3 = sprite_3;
        m_Sprite_4 = sprite_4;

        // Selects the first tab by default, showing list 1 and reporting its count to the
        // callback.
        Tag_1_ButtonCallBack();


        RectTransform rect_1 = m_Tag_1.transform.GetComponent<RectTransform>();
        // Tabs sit 132 layout units apart at height 21, at x 66, 198, 330 and 462, each multiplied
        // by Scalf.
        Vector2 vec = new Vector2(66 * Scalf, 21 * Scalf);
        m_Tag_1.transform.GetComponent<RectTransform>().anchoredPosition = vec;
        rect_1.anchoredPosition = vec;

        RectTransform rect_2 = m_Tag_2.transform.GetComponent<RectTransform>();
        vec = new Vector2(198 * Scalf, 21 * Scalf);
        m_Tag_2.transform.GetComponent<RectTransform>().anchoredPosition = vec;
        rect_2.anchoredPosition = vec;

        RectTransform rect_3 = m_Tag_3.transform.GetComponent<RectTransform>();
        vec = new Vector2(330 * Scalf, 21 * Scalf);
        m_Tag_3.transform.GetComponent<RectTransform>().anchoredPosition = vec;
        rect_3.anchoredPosition = vec;

        RectTransform rect_4 = m_Tag_4.transform.GetComponent<RectTransform>();
        vec = new Vector2(462 * Scalf, 21 * Scalf);
        m_Tag_4.transform.GetComponent<RectTransform>().anchoredPosition = vec;
        rect_4.anchoredPosition = vec;
    }

    /// <summary>
    /// On the chosen button child 1 is shown and child 0 hidden, and the reverse on the other
    /// three; the list's count / 5f then goes to m_CallBack, so 12 sprites give 2.4.
    /// </summary>
    private void Tag_1_ButtonCallBack()
    {
        m_Tag_1.transform.GetChild(0).gameObject.SetActive(false);
        m_Tag_1.transform.GetChild(1).gameObject.SetActive(true);

        // UI draws children in sibling order, so moving the chosen tab last renders it on top of
        // the other tabs.
        m_Tag_1.transform.SetAsLastSibling();

        m_Tag_2.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_2.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_3.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_3.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_4.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_4.transform.GetChild(1).gameObject.SetActive(false);

        // Only the chosen tab's sprites stay active; the other three lists are hidden so their
        // entries do not show.
        for (int i = 0; i < m_Sprite_1.Count; ++i)
        { m_Sprite_1[i].gameObject.SetActive(true); }
        for (int i = 0; i < m_Sprite_2.Count; ++i)
        { m_Sprite_2[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_3.Count; ++i)
        { m_Sprite_3[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_4.Count; ++i)
        { m_Sprite_4[i].gameObject.SetActive(false); }

        //没法往一个格子里面塞进太多
        m_CallBack( m_Sprite_1.Count/5f);
    }

    /// <summary>
    /// Same steps as the first tab with list 2 selected, so 7 sprites pass 1.4 to the callback.
    /// </summary>
    private void Tag_2_ButtonCallBack()
    {
        m_Tag_2.transform.GetChild(0).gameObject.SetActive(false);
        m_Tag_2.transform.GetChild(1).gameObject.SetActive(true);

        m_Tag_2.transform.SetAsLastSibling();

        m_Tag_1.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_1.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_3.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_3.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_4.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_4.transform.GetChild(1).gameObject.SetActive(false);

        for (int i = 0; i < m_Sprite_2.Count; ++i)
        { m_Sprite_2[i].gameObject.SetActive(true); }
        for (int i = 0; i < m_Sprite_1.Count; ++i)
        { m_Sprite_1[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_3.Count; ++i)
        { m_Sprite_3[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_4.Count; ++i)
        { m_Sprite_4[i].gameObject.SetActive(false); }

        //没法往一个格子里面塞进太多
        m_CallBack( m_Sprite_2.Count/5f);
    }

    /// <summary>
    /// Each handler sets every tab and every list explicitly, so the result does not depend on
    /// which tab was selected before.
    /// </summary>
    private void Tag_3_ButtonCallBack()
    {
        m_Tag_3.transform.GetChild(0).gameObject.SetActive(false);
        m_Tag_3.transform.GetChild(1).gameObject.SetActive(true);

        m_Tag_3.transform.SetAsLastSibling();

        m_Tag_2.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_2.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_1.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_1.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_4.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_4.transform.GetChild(1).gameObject.SetActive(false);

        for (int i = 0; i < m_Sprite_3.Count; ++i)
        { m_Sprite_3[i].gameObject.SetActive(true); }
        for (int i = 0; i < m_Sprite_2.Count; ++i)
        { m_Sprite_2[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_1.Count; ++i)
        { m_Sprite_1[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_4.Count; ++i)
        { m_Sprite_4[i].gameObject.SetActive(false); }

        //没法往一个格子里面塞进太多
        m_CallBack( m_Sprite_3.Count/5f);
    }

    /// <summary>
    /// Handler for the fourth tab; an empty list passes 0 to the callback.
    /// </summary>
    private void Tag_4_ButtonCallBack()
    {
        m_Tag_4.transform.GetChild(0).gameObject.SetActive(false);
        m_Tag_4.transform.GetChild(1).gameObject.SetActive(true);

        m_Tag_4.transform.SetAsLastSibling();

        m_Tag_2.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_2.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_3.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_3.transform.GetChild(1).gameObject.SetActive(false);
        m_Tag_1.transform.GetChild(0).gameObject.SetActive(true);
        m_Tag_1.transform.GetChild(1).gameObject.SetActive(false);

        for (int i = 0; i < m_Sprite_4.Count; ++i)
        { m_Sprite_4[i].gameObject.SetActive(true); }
        for (int i = 0; i < m_Sprite_2.Count; ++i)
        { m_Sprite_2[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_3.Count; ++i)
        { m_Sprite_3[i].gameObject.SetActive(false); }
        for (int i = 0; i < m_Sprite_1.Count; ++i)
        { m_Sprite_1[i].gameObject.SetActive(false); }

        //没法往一个格子里面塞进太多
        m_CallBack( m_Sprite_4.Count/5f);
    }
}
