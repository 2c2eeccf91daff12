/*
 * Scrolls a list of level comments across the screen in two lanes, then closes itself. Init(list)
 * hands over the comment list, which is consumed from the front, and must run before the panel
 * opens. One coroutine per lane adds the next comment once the lane's newest item has fully
 * entered from the right, and drops items that have fully left on the left. Two containers take
 * turns sliding: when one container's transition ends, StopRun moves every running item to the
 * other container, reset to the right edge, so the scroll carries on without a jump.
 */
using FairyGUI;
using ZENDENOR;
using Spy.Z_Main;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FuiDanmakuSystemManager : FuiBaseSingleManager
{
    SUI_Danmaku m_Main;
    SUI_Danmaku_Container m_Container;
    FairyGUI.Transition m_ContainerTransition;
    List<LevelWordsData> _AllWordList;
    struct Tdata
    {
        public SUI_Danmaku_Text m_Item;
        public LevelWordsData m_Word;
    }
    /// <summary>
    /// Every item on screen in either lane; the per-lane lists keep their items in spawn order,
    /// oldest first.
    /// </summary>
    List<Tdata> m_RunTdata = new List<Tdata>();
    List<Tdata> m_WordListForPoint1 = new List<Tdata>();
    List<Tdata> m_WordListForPoint2 = new List<Tdata>();

    Dictionary<Tdata, Vector3> m_TempPositionDic = new Dictionary<Tdata, Vector3>();
    bool isOver;
    public override void Init()
    {
        m_mainView = base.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "Danmaku";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_mainView.SetSortingOrder(3, true);
        SetRoot();
        m_Main = (SUI_Danmaku)m_mainView.ui;

    }
    public void Init(List<LevelWordsData> _dlist)
    {
        // The list reference is kept, so GetWord removes entries from the caller's own list.
        _AllWordList = _dlist;
        m_RunTdata.Clear();
        m_WordListForPoint1.Clear();
        m_WordListForPoint2.Clear();
        isOver = false;
    }
    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
        m_Container = m_Main.m_Container_0;
        m_Container.x = m_Main.width;
        m_ContainerTransition = m_Main.m_t0;
        // StopRun runs when the transition completes and restarts it, so scrolling loops until the
        // panel closes.
        m_ContainerTransition.Play(StopRun);

        StartCoroutine(RunForWordOut(m_WordListForPoint1, m_Container.m_point_1));
        StartCoroutine(RunForWordOut(m_WordListForPoint2, m_Container.m_point_2));
    }

    LevelWordsData GetWord()
    {
        if (_AllWordList.Count == 0) return null;
        LevelWordsData _rd = _AllWordList[0];
        _AllWordList.RemoveAt(0);
        return _rd;
    }
    IEnumerator RunForWordOut(List<Tdata> _tdlist, GObject gObject)
    {
        while (!isOver)
        {
            bool b = CheckOver(_tdlist);
            if (b)
            {
                LevelWordsData _rd = GetWord();
                if (_rd != null)
                {
                    var _td = AddItem(_rd, gObject);

                    _tdlist.Add(_td);
                    m_RunTdata.Add(_td);
                }
            }
            yield return new WaitForSeconds(0.5f);
        }
    }
    void StopRun()
    {
        m_TempPositionDic.Clear();
        for (int i = 0; i < m_RunTdata.Count; i++)
        {
            // Global positions are saved and the items are parked on m_Main before the containers
            // swap.
            m_TempPositionDic.Add(m_RunTdata[i], m_Container.LocalToGlobal(m_RunTdata[i].m_Item.position));
            m_Main.AddChild(m_RunTdata[i].m_Item);
        }
        if (m_Container == m_Main.m_Container_0)
        {
            m_Container = m_Main.m_Container_1;
            m_ContainerTransition = m_Main.m_t1;
        }
        else
        {
            m_Container = m_Main.m_Container_0;
            m_ContainerTransition = m_Main.m_t0;
        }
        m_Container.x = m_Main.width;

        foreach (var item in m_TempPositionDic)
        {
            m_Container.AddChild(item.Key.m_Item);
            // Local x is global x minus the screen width, because the new container sits at that
            // width. An item at global 300 with width 1280 gets local -980 and stays at 300 on
            // screen.
            item.Key.m_Item.position = new Vector3(item.Value.x - m_Main.width, item.Key.m_Item.position.y);
        }

        m_TempPositionDic.Clear();
        m_ContainerTransition.Play(StopRun);
    }
    Tdata AddItem(LevelWordsData _word, GObject gObject)
    {
        SUI_Danmaku_Text _item = SUI_Danmaku_Text.CreateInstance();
        _item.m_text.text = _word.content;
        Tdata _data = new Tdata();
        _data.m_Item = _item;
        _data.m_Word = _word;
        m_Container.AddChild(_item);
        // A local x of screen width minus container x puts the item at the right screen edge
        // however far the container has scrolled, and 20 to 100 more starts it just off screen.
        // Its y is the lane point's y, within 20 either way.
        _item.position = new Vector3((m_Main.width - m_Container.x) + Random.Range(20f, 100f), gObject.y + Random.Range(-20f, 20f));
        return _data;
    }
    bool CheckOver(List<Tdata> _tdlist)
    {
        if (_tdlist.Count > 0)
        {
            // Only the oldest item can leave per call. The lane may take a new item only when it
            // is empty or when its newest item's right edge is on screen.
            bool _b = CheckisExitFinalPoint(_tdlist[0].m_Item);
            if (_b)
            {
                var _tem = _tdlist[0];
                _tdlist.RemoveAt(0);
                m_RunTdata.Remove(_tem);
                _tem.m_Item.Dispose();
                // With nothing running and no comments left, both coroutines stop and the panel
                // closes two seconds later.
                if (m_RunTdata.Count == 0 && _AllWordList.Count == 0)
                {
                    isOver = true;
                    Invoke("OnClosePanel", 2);
                }
            }
        }
        if (_tdlist.Count > 0)
        {
            return CheckisExitStartPoint(_tdlist[_tdlist.Count - 1].m_Item);
        }
        else
        {
            return true;
        }
    }
    bool CheckisExitStartPoint(SUI_Danmaku_Text item)
    {
        if (m_Container.LocalToGlobal(item.position).x + item.width < m_Main.width)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    bool CheckisExitFinalPoint(SUI_Danmaku_Text item)
    {
        if (m_Container.LocalToGlobal(item.position).x + item.width < 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    List<LevelWordsData> Getfake(int count)
    {
        List<LevelWordsData> _dlist = new List<LevelWordsData>();
        for (int i = 0; i < count; i++)
        {
            LevelWordsData item = new LevelWordsData();
            item.content = "这是假的，序号是" + i;
            _dlist.Add(item);
        }
        return _dlist;
    }

    public override void OnClosePanel()
    {
        // Stopping both transitions keeps StopRun from firing after close.
        m_Main.m_t0.Stop();
        m_Main.m_t1.Stop();
        for (int i = 0; i < m_RunTdata.Count; i++)
        {
            m_RunTdata[i].m_Item.Dispose();
        }
        base.OnClosePanel();
    }

}
