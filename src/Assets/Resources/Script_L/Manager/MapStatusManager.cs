/*
 * Builds plain data holders from JSON with LitJson: a player profile and a list of level file
 * entries. GamePlayerData reads the "data" object. An empty country or head becomes 0, and a
 * non-numeric head is mapped through GameStringUrl.Head. The itemlist string is itself JSON and is
 * parsed again for gold and the special life flag. UserLevelListData.GetData creates a list and
 * fills it through Init.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class GamePlayerData
{
    public string ID;
    public int Country;
    public int Head;
    public string ItemList;
    public string ItemListGold;
    public string Life;
    public int L_DownCount;
    public int L_LevelCount;
    /// <summary>
    /// Protected, unlike the other fields, so it is readable only inside this class and subclasses.
    /// </summary>
    protected string UName;
    public int UpCount;
    public int Lv;
    public string LvStar;
    public string Name;

    public GamePlayerData()
    {
        Country = (0);
        Head = (0);
        ItemList = (string.Empty);
        L_DownCount = (0);
        L_LevelCount = (0);
        UName = (string.Empty);
        UpCount = (0);
        Lv = (0);
        LvStar = (string.Empty);
        Name = (string.Empty);
    }

    public GamePlayerData(string data, string ID = "")
    {
        this.ID = ID;

        JsonData jd = JsonMapper.ToObject(data);
        JsonData dt = jd["data"];
        string str;

        str = dt["country"].ToString();
        if (str == string.Empty)
        {
            str = "0";
        }
        Country = int.Parse(str);

        str = dt["head"].ToString();
        if (str == string.Empty)
        {
            str = "0";
        }
        // A numeric head is used as is; any other text is mapped through GameStringUrl.Head.
        if(int.TryParse(str, out Head))
        {

        }
        else
        {
            Head = GameStringUrl.Head(str);
        }

        ItemList = (dt["itemlist"].ToString());
        L_DownCount = int.Parse(dt["leveldata"]["downcount"].ToString());
        L_LevelCount = int.Parse(dt["leveldata"]["levelcount"].ToString());
        UName = dt["leveldata"]["uname"].ToString();
        UpCount = int.Parse(dt["leveldata"]["upcount"].ToString());
        Life = dt["life"].ToString();
        Lv = int.Parse(dt["lv"].ToString());
        LvStar = dt["lvstar"].ToString();
        Name = dt["name"].ToString();

        // The item list is a JSON string inside the response. A missing "gold" entry throws into
        // the catch, which sets the gold value to "0".
        JsonData jitem = JsonMapper.ToObject(ItemList);

        try
        {
            JsonData jgold = jitem["gold"];
            ItemListGold = jgold["v"].ToString();
        }
        catch
        {
            ItemListGold = "0";
        }

        try
        {
            JsonData jl = jitem["spelife"];
            // When the "spelife" value is "1", Life is replaced by the infinity sign; without the
            // entry, Life keeps the server value.
            Life = jl["v"].ToString() == "1" ? "∞" : Life;
        }
        catch
        {
        }
    }

}

public class LevelInfoData
{
    public string name;
    public int size;
    public string md5;
    public LevelInfoData()
    {

    }
}

public class UserLevelListData
{
    public List<LevelInfoData> dataList;
    public UserLevelListData()
    {

    }
    /// <summary>
    /// Null or empty input gives an empty list; a parse failure is only logged and leaves dataList
    /// as it was.
    /// </summary>
    public void Init(string data)
    {
        if (data == null || data == string.Empty)
        {
            dataList = new List<LevelInfoData>();
            return;
        }
        try
        {
            dataList = JsonMapper.ToObject<List<LevelInfoData>>(data);
        }
        catch (System.Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    public static UserLevelListData GetData(string data)
    {
        UserLevelListData d = new UserLevelListData();
        d.Init(data);
        return d;
    }
}
