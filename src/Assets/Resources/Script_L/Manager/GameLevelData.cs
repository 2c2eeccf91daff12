/*
 * Holds one level record that LitJson parses from a response. The fields come from the nested
 * data.data object and Operation from data.operation. Numeric fields use int.Parse, so a missing
 * key or a non-numeric value throws.
 */
using UnityEngine;
using LitJson;

public class GameLevelData
{
    public int CreateTime;
    public int DownCount;
    public string Id;
    public string LevelId;
    public string Uid;
    public string Uname;
    /// <summary>
    /// Kept as a string, unlike DownCount, so it is not parsed.
    /// </summary>
    public string UpCount;
    public int UpdateTime;
    public int Operation;

    private GameLevelData()
    {
    }
    public GameLevelData(string data)
    {
        JsonData jd = JsonMapper.ToObject(data);
        JsonData dt = jd["data"]["data"];

        CreateTime = int.Parse(dt["createtime"].ToString());
        DownCount = int.Parse(dt["downcount"].ToString());
        Id = dt["id"].ToString();
        LevelId = dt["levelid"].ToString();
        Uid = (dt["uid"].ToString());
        Uname = dt["uname"].ToString();
        UpCount = dt["upcount"].ToString();
        UpdateTime = int.Parse(dt["updatetime"].ToString());

        Operation = int.Parse(jd["data"]["operation"].ToString());
    }
}
