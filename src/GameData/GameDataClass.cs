/*
 * Extension helpers for converting the game's lists, dictionaries and file listings. They filter
 * friend requests, flatten dictionaries, sort and trim save files, parse ids, join strings, and
 * index config, level and role data by id. All of them return collections or strings they build
 * themselves, except CutByCount, which shortens the list it is given. Only the string-list join
 * checks its input for null.
 */
using System;
using System.Collections.Generic;
using ZENDENOR;
using UnityEngine;
using System.Linq;
using System.IO;

public static class GameGetDataTool_
{
  public static List<MsgEmail> ToFriendRequestList(this List<MsgEmail> list)
  {
    List<MsgEmail> temp = new List<MsgEmail>();
    for (int i = 0; i < list.Count; i++)
    {
      if (list[i].type == EmailType.MakeFriend)
      {
        temp.Add(list[i]);
      }
    }
    return temp;
  }


  /// <summary>
  /// Values come out in the dictionary's enumeration order.
  /// </summary>
  public static List<Value> ToList<Key, Value>(this Dictionary<Key, Value> _dic)
  {
    List<Value> list = new List<Value>();
    foreach (var item in _dic)
    {
      list.Add(item.Value);
    }
    return list;
  }
  public static List<Key> ToListByKey<Key, Value>(this Dictionary<Key, Value> _dic)
  {
    List<Key> list = new List<Key>();
    foreach (var item in _dic)
    {
      list.Add(item.Key);
    }
    return list;
  }

  public static List<FileInfo> SortByCreateTime(this FileInfo[] list)
  {
    // Sorted newest first by creation time.
    List<FileInfo> slist = list.OrderByDescending(ss => ss.CreationTime).ToList();
    return slist;
  }


  public static List<string> GetMapIDByDirectory(this List<FileInfo> list)
  {
    List<string> mapidlist = new List<string>();
    for (int i = 0; i < list.Count; i++)
    {
      // Drops the last four characters of the file name, so "1001.xyz" becomes "1001"; a name
      // shorter than four characters throws.
      string mapid = list[i].Name.Remove(list[i].Name.Length - 4);
      mapidlist.Add(mapid);
    }
    return mapidlist;
  }

  /// <summary>
  /// Keeps the first count entries in place and passes the removed tail to cb one at a time. For
  /// example, with 5 files and count 3, the list keeps items 0–2 and cb receives 3 and 4. When
  /// count is at least the size, the list comes back untouched and cb is not called.
  /// </summary>
  public static List<FileInfo> CutByCount(this List<FileInfo> list, int count, GameGetDataTool.CallBack_FileInfo cb = null)
  {
    if (count >= list.Count) { return list; }
    List<FileInfo> ls = list.GetRange(count, list.Count - count);
    list.RemoveRange(count, list.Count - count);
    List<FileInfo> l = list;
    if (cb == null) { return l; }
    for (int i = 0; i < ls.Count; i++)
    {
      cb(ls[i]);
    }
    return l;
  }

  public static List<long> ToLong(this List<string> list)
  {
    List<long> ls = new List<long>();
    for (int i = 0; i < list.Count; i++)
    {
      ls.Add(long.Parse(list[i]));
    }
    return ls;
  }
  public static string ToString(this List<string> list, string sign)
  {
    string str = string.Empty;
    if (list != null)
    {
      for (int i = 0; i < list.Count; i++)
      {
        // For example, ["a","b","c"] with "," gives "a,b,c"; a null or empty list gives an empty
        // string.
        str += (i == 0 ? string.Empty : sign) + list[i];
      }
    }
    return str;
  }

  public static Dictionary<long, LevelData> ToDic(this List<LevelData> _list)
  {
    Dictionary<long, LevelData> dic = new Dictionary<long, LevelData>();
    for (int i = 0; i < _list.Count; i++)
    {
      // Entries with level_id 0 are skipped; a duplicate id throws from Dictionary.Add.
      if (_list[i].level_id == 0) { continue; }
      dic.Add(_list[i].level_id, _list[i]);
    }
    return dic;
  }

  /// <summary>
  /// Orders values by their keys parsed as integers, so keys "10", "2", "1" yield the values for 1,
  /// 2, 10. A non-numeric key throws. A key such as "02" parses to 2, and the lookup by "2" then
  /// fails.
  /// </summary>
  public static List<Value> ToList<Value>(this Dictionary<string, Value> _dic)
  {
    List<int> ls = new List<int>();
    foreach (var item in _dic)
    {
      ls.Add(int.Parse(item.Key));
    }
    ls.Sort();
    List<Value> l = new List<Value>();
    for (int i = 0; i < ls.Count; i++)
    {
      l.Add(_dic[ls[i].ToString()]);
    }
    return l;
  }

  public static ConfigItemIndex ToConfigItemIndex(this Config_items itemid)
  {
    ConfigItemIndex data = new ConfigItemIndex() { Icon = itemid.item_icon, Info = itemid.item_info, Name = itemid.item_name };
    return data;
  }

  public static ConfigItemIndex ToConfigItemIndex(this Config_levelitem itemid)
  {
    ConfigItemIndex data = new ConfigItemIndex() { Icon = string.Empty, Info = itemid.levelitem_info, Name = itemid.levelitem_name };
    return data;
  }

  /// <summary>
  /// Groups levels by level_scene, keeping input order within each group.
  /// </summary>
  public static Dictionary<int, List<Config_level>> ToDic(this List<Config_level> datalist)
  {
    Dictionary<int, List<Config_level>> res = new Dictionary<int, List<Config_level>>();
    for (int i = 0; i < datalist.Count; i++)
    {
      Config_level data = datalist[i];
      int sceneid = data.level_scene;
      if (res.ContainsKey(sceneid))
      {
        res[sceneid].Add(data);
      }
      else
      {
        List<Config_level> list = new List<Config_level>() { data };
        res.Add(sceneid, list);
      }
    }
    return res;
  }

  public static Dictionary<int, Config_chapter> ToDic(this List<Config_chapter> datalist)
  {
    Dictionary<int, Config_chapter> res = new Dictionary<int, Config_chapter>();
    for (int i = 0; i < datalist.Count; i++)
    {
      Config_chapter data = datalist[i];
      int sceneid = data.chapter_id;
      // A duplicate chapter_id throws.
      res.Add(sceneid, data);
    }
    return res;
  }

  public static List<int> ToInt(this List<DiskStatus> _list)
  {
    List<int> towerdiskstatus = new List<int>();
    for (int i = 0; i < _list.Count; i++)
    {
      towerdiskstatus.Add(_list[i].status);
    }
    return towerdiskstatus;
  }

  public static Dictionary<long, OtherRoleData> ToDic(this List<OtherRoleData> _dlist)
  {
    Dictionary<long, OtherRoleData> rankroledic = new Dictionary<long, OtherRoleData>();
    for (int i = 0; i < _dlist.Count; i++)
    {
      // A duplicate uid throws.
      rankroledic.Add(_dlist[i].uid, _dlist[i]);
    }
    return rankroledic;
  }

  public static string ToString(this int[] _data, string _char)
  {
    string res = string.Empty;
    for (int i = 0; i < _data.Length; i++)
    {
      // The separator goes before every element, including the first, so {1,2} with "," gives
      // ",1,2", unlike the list join.
      res += _char + _data[i];
    }
    return res;
  }
}

public class GameGetDataTool
{
  public delegate void CallBack_FileInfo(FileInfo data);
}
