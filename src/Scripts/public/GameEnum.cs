/// <summary>
/// 地图物体ID (MapObjectConf 的 objid, 存档中保存其数值)
/// </summary>
public enum enMSObjID
{
	Prop_null = 0,
	Prop_001, Prop_002, Prop_003, Prop_004, Prop_005, Prop_006, Prop_007, Prop_008, Prop_009,
	Prop_010, Prop_011, Prop_012, Prop_013, Prop_014, Prop_015, Prop_016, Prop_017, Prop_018,
	Prop_019, Prop_020, Prop_021, Prop_022, Prop_023, Prop_024, Prop_025, Prop_026, Prop_027,
	/// <summary>
	/// The explicit 31 skips 28 to 30, so Prop_028 to Prop_030 do not exist and Prop_032 to
	/// Prop_034 take 32 to 34. Changing these numbers alters what older saves load.
	/// </summary>
	Prop_031 = 31, Prop_032, Prop_033, Prop_034
}

public enum enMSCamp
{
	Null
}

public enum GameDir
{
	Up,
	Down,
	Left,
	Right
}

public enum enLogicLayer
{
	MapObject = 3
}

/// <summary>
/// 攻击属性 (MapObjectConf.fightType)
/// </summary>
public enum GameAttackProperty
{
	/// <summary>
	/// Four names share 0, so ToString on 0 may give any of them; normal is 1.
	/// </summary>
	common = 0,
	None = 0,
	Non = 0,
	NO = 0,
	normal,
	fire,
	poison,
	bomb,
	iron
}

public enum AnimatorTag
{
	Null,
	State_1,
	State_1_1,
	State_1_2,
	State_1_3,
	State_1_4,
	State_2,
	Open,
	Close,
	Burn,
	Die
}

public enum Role_Act
{
	Idle,
	Run,
	Die,
	Attack,
	Pose
}

public enum ColorTag
{
	Common,
	white,
	Red,
	Blue,
	Gray,
	Burn_1,
	Burn_2,
	Burn_3
}

public enum ChildrendOrder
{
	Common
}

/// <summary>
/// 层名 (LayerMask.NameToLayer)
/// </summary>
public enum UnityLayer
{
	/// <summary>
	/// When passed by name, a member must match a project layer, because LayerMask.NameToLayer
	/// gives -1 for a name that does not exist.
	/// </summary>
	MapObj,
	BackPlane,
	MapObj_Sel,
	MapObj_Spe,
	MidFloor
}

/// <summary>
/// UI 标签 (Rose.IsPointerOverGameObject)
/// </summary>
public enum UnityTag
{
	UIDrag,
	UIEraser,
	UILink,
	UIMapObj,
	UIMove,
	UISpeed
}

public enum GameState
{
	en_init,
	en_play,
	en_pause,
	en_gameover,
	en_win
}

public enum enPlayMode
{
	none,
	normal,
	test,
	spetest,
	story,
	challenge,
	every,
	world,
	skytower
}

/// <summary>
/// 关卡存放的文件夹名 (ToString)
/// </summary>
public enum enPlayMode_Path
{
	/// <summary>
	/// GameString casts 0 and 1 to this enum, so Create and History must stay first and second.
	/// </summary>
	Create,
	History,
	Story,
	World,
	EveryDay,
	SkyTower,
	Collection
}

public enum enPlayEnter
{
	Other,
	Rank,
	GameRace,
	enter_editor
}
