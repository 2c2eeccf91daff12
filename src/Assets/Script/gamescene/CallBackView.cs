/// <summary>
/// Callback signatures for passing a ranking item or a map object.
/// </summary>
public delegate void CallBack_LevelDataItem(Spy.Z_Ranking.SUI_ranking_ban_paiming_all item);
public delegate void CallBack_MapObjSingleManager(MapObjSingleManager obj);
