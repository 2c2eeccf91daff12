/// <summary>
/// Static state passed between scenes: the current save target, an entry mode, an editor flag for
/// reading the temp save, a second map description and two ordered level-name lists. The Mark
/// methods each build a fresh _MapDirData whose file, level, map id and Name all share one string,
/// and assign it through the logging setter. PlayEnter and isReadTempSave_Editor are read-once: a
/// read returns the stored value and resets it, so only the first reader after a set sees it.
/// PlayEnter2 and Get_isReadTempSave_Editor let code observe those values without consuming them.
/// </summary>
public class GameSceneData
{
    public static _MapDirData _MapData
    {
        get
        {
            return _MapDirData1;
        }
        set
        {
            _MapDirData1 = value;
            // Logs the Name of every newly assigned save target, so the value is expected to be
            // non-null.
            UnityEngine.Debug.Log("_MapData :" + _MapDirData1.Name);
        }
    }

    public static void MarkSaveId(long levelid, int speid = 0, enPlayMode_Path _tag = enPlayMode_Path.History)
    {
        // Example: levelid 42 and speid 3 give Name, filename, lvname and mapid "42" and SpeName
        // "3".
        string str1 = levelid + string.Empty;
        _MapData = new _MapDirData
        {
            mp = new MapProperty { filename = str1, lvname = str1, mapid = str1 },
            Name = str1,
            SpeName = speid + string.Empty,
            ModeTag = _tag
        };
    }

    public static void MarkStorySaveId(string levelid, int speid)
    {
        _MapData = new _MapDirData
        {
            mp = new MapProperty { filename = levelid, lvname = levelid, mapid = levelid },
            Name = levelid,
            SpeName = speid + string.Empty,
            ModeTag = enPlayMode_Path.Story
        };
    }

    public static void MarkTempSave()
    {
        // Same text as TempSaveName, with SpeName "-1" and Create mode marking the temporary
        // level.
        string str1 = "temp_spytemplevel";
        string str2 = "-1";
        enPlayMode_Path path = enPlayMode_Path.Create;
        _MapDirData data1 = new _MapDirData
        {
            mp = new MapProperty { filename = str1, lvname = str1, mapid = str1 },
            Name = str1,
            SpeName = str2 + string.Empty,
            ModeTag = path
        };
        _MapData = data1;
    }

    public static enPlayEnter PlayEnter
    {
        get
        {
            enPlayEnter playEnter = _PlayEnter;
            // Reading consumes the value: a second read without a new set returns Other.
            _PlayEnter = enPlayEnter.Other;
            return playEnter;
        }
        set
        {
            _PlayEnter = value;
            // Keeps a copy that reads do not reset.
            PlayEnter2 = _PlayEnter;
            UnityEngine.Debug.Log("Mart Enter : " + _PlayEnter);
        }
    }

    public static enPlayEnter _PlayEnter { get; private set; }

    public static enPlayEnter PlayEnter2 { get; private set; }

    public static enPlayEnter OnLoadInputPlayEnter()
    {
        // Goes through the PlayEnter getter, so this call also resets the entry mode to Other.
        return PlayEnter;
    }

    public static bool isReadTempSave_Editor
    {
        get
        {
            if (isReadTempSave_Editor_)
            {
                // One-shot: only the first read after setting true returns true.
                isReadTempSave_Editor_ = false;
                UnityEngine.Debug.Log("isReadTempSave_Editor_ is Read");
                return true;
            }
            return false;
        }
        set
        {
            isReadTempSave_Editor_ = value;
            UnityEngine.Debug.Log("isReadTempSave_Editor_ is Change");
        }
    }

    public static bool Get_isReadTempSave_Editor()
    {
        return isReadTempSave_Editor_;
    }

    public static MapDirData MapData
    {
        get
        {
            return m_MapData;
        }
        set
        {
            // Stores a clone, so later changes to the assigned object do not reach the stored
            // copy, but the getter hands out the stored instance itself.
            m_MapData = (MapDirData)value.Clone();
        }
    }

    public static int Get_WorldLevelIndex(string name)
    {
        // Returns the position of the first equal name, or -1 when the name is absent or the list
        // is empty.
        if (_WorldLevelDic.Contains(name))
        {
            return _WorldLevelDic.IndexOf(name);
        }
        return -1;
    }

    public static int Get_SearchLevelIndex(string name)
    {
        if (_SearchLevelDic.Contains(name))
        {
            return _SearchLevelDic.IndexOf(name);
        }
        return -1;
    }

    public static string TempSaveName = "temp_spytemplevel";
    static bool isReadTempSave_Editor_ = false;

    private static _MapDirData _MapDirData1;
    private static MapDirData m_MapData;

    public static System.Collections.Generic.List<string> _WorldLevelDic = new System.Collections.Generic.List<string>();
    public static System.Collections.Generic.List<string> _SearchLevelDic = new System.Collections.Generic.List<string>();
}
