/*
 * Static helpers for the game. They cover Base64 and GZip conversion, BinaryFormatter
 * serialization, file read, write and rename, sprite sorting orders from layer and height, grid
 * direction and angle conversions, name filtering against a shield list, level file naming and
 * thumbnails, and camera panning from mouse or touch. Level thumbnails go RenderTexture → PNG →
 * GZip → file, and come back through ReadByteToFile, UnGZip and LoadImage. DoubleMode and
 * DragCamera share the static fields s, f, TouchSF and TouchTime, so a pan in one carries state
 * into the other. Both must run each frame, since they add up Time.deltaTime and read per-frame
 * button-down events.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.GZip;

public class GameCommon
{
	public static float GAME_DATA_VERSION = 0.00f;
	public const float PerGridLength = 1f;
	
	//base64解密
	public static string UnBase64String(string value) {
		// Null and empty input both return an empty string without decoding; malformed Base64
		// makes Convert.FromBase64String throw a FormatException.
		if (value == null || value == string.Empty) {
			return string.Empty;
		}
		// The text is read back as UTF-8, which makes this the inverse of ToBase64String.
		byte[] outputb = Convert.FromBase64String(value);
		return System.Text.Encoding.UTF8.GetString(outputb);
	}
	public static string ToBase64String(string value) {
		if (value == null || value == string.Empty) {
			return string.Empty;
		}
		byte[] outputb = System.Text.Encoding.UTF8.GetBytes(value);
		return Convert.ToBase64String(outputb);
	}

	public static byte[] CompressGZip(byte[] rawData)
	{
		MemoryStream ms = new MemoryStream();
		GZipOutputStream compressedzipStream = new GZipOutputStream(ms);
		// The compressed bytes are only complete after Close, which writes the GZip trailer, so
		// Close must come before ms.ToArray; ToArray still works on a closed MemoryStream.
		compressedzipStream.Write(rawData, 0, rawData.Length);
		compressedzipStream.Close();
		return ms.ToArray();
	}

	public static byte[] UnGZip(byte[] byteArray)
	{
		/* 解压Gzip通用方法 */ 
		GZipInputStream gzi = new GZipInputStream(new MemoryStream(byteArray));
		// Output is copied in 50000-byte chunks until Read returns 0; the MemoryStream grows past
		// its starting capacity as needed, so larger inputs still decompress fully.
		MemoryStream re = new MemoryStream(50000);
		int count;
		byte[] data = new byte[50000];
		while ((count = gzi.Read(data, 0, data.Length)) != 0)
		{
			re.Write(data, 0, count);
		}

		byte[] overdata = re.ToArray();
		return overdata;
	}

	//指定序列化对象为二进制流 
	public static byte[] SerializeObject(object obj) { 
		// A null object yields null bytes, and DeserializeObject turns null back into null.
		if(obj==null) { 
			return null; 
		} 
		MemoryStream ms=new MemoryStream(); 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		formatter.Serialize(ms, obj); 
		byte [] bytes=ms.GetBuffer(); 
		return bytes; 
	} 

	//指定反序列化二进制流为对象 
	public static object DeserializeObject(byte[] bytes) { 
		object obj = null; 
		if(bytes == null) { 
			return obj; 
		} 
		MemoryStream ms=new MemoryStream(bytes); 
		ms.Position = 0; 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		obj = formatter.Deserialize(ms); 
		ms.Close(); 
		return obj; 
	} 

	public static byte[] SerializeDic<T>(Dictionary<string,T> dic) { 
		// An empty dictionary serializes to null rather than to bytes, so DeserializeDic gives
		// back null, not an empty dictionary; a null dictionary throws on Count.
		if(dic.Count == 0)
			return null; 
		MemoryStream ms = new MemoryStream(); 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		formatter.Serialize(ms, dic); 
		byte [] bytes= ms.GetBuffer(); 
		return bytes; 
	} 

	public static Dictionary<string,T> DeserializeDic<T>(byte[] bytes) { 
		Dictionary<string,T> dic = null; 
		if(bytes == null) { 
			return dic; 
		} 
		MemoryStream ms = new MemoryStream(bytes); 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		// The cast throws InvalidCastException if the bytes were written from a dictionary with a
		// different value type.
		dic = (Dictionary<string,T>)formatter.Deserialize(ms); 
		return dic; 
	} 

	public static byte[] SerializeList<T>(List<T> dic) { 
		// Same rule as SerializeDic: an empty list becomes null, and DeserializeList then returns
		// null rather than an empty list.
		if(dic.Count == 0)
			return null; 
		MemoryStream ms = new MemoryStream(); 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		formatter.Serialize(ms, dic); 

		byte [] bytes= ms.GetBuffer(); 
		return bytes; 
	} 

	public static List<T> DeserializeList<T>(byte[] bytes) { 
		List<T> dic = null; 
		if(bytes == null) { 
			return dic; 
		} 
		MemoryStream ms = new MemoryStream(bytes); 
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(); 
		dic = (List<T>)formatter.Deserialize(ms); 
		return dic; 
	} 


	public static void WriteByteToFile (Byte[] data,string path)
	{
		// FileMode.Create replaces any existing file at path, so the file holds exactly data
		// afterwards.
		FileStream fs = new FileStream(path,FileMode.Create);
		fs.Write(data, 0, data.Length);				
		fs.Close();
	}
	
	//从文件二进制读取流，保存到byte[]  
	public static Byte[] ReadByteToFile(string path) {
		Debug.Log (path);
		// A missing file is logged and yields null, so callers that pass the result on must handle
		// null.
		if(!File.Exists(path))
		{
			Debug.Log ("读取失败！不存在此文件");
			Debug.Log(path);
			return null;
		}
		FileStream fs = new FileStream(path, FileMode.Open);
		BinaryReader br = new BinaryReader(fs);  
		// The whole file is read in one call, its length cast to int.
		Byte[] byteArray = br.ReadBytes((int)br.BaseStream.Length);
		
		fs.Close();
		return byteArray;
	}
	//判断文件是否存在
	public static bool IsHaveFile(string path)
	{
		if(!File.Exists(path))
		{
			return false;
		}
		return true;				
	}
	//删除文件
	public static bool DeleteFile(string path)
	{
		if(!File.Exists(path))
		{
			Debug.Log ("不存在此文件");
			Debug.Log(path);
			return false;
		}
		File.Delete(path);
		return true;	
	}

	//修改文件名字  如果新的存在 就删除
	public static bool ChangeFileName(string pathOld,string pathNew)
	{
		// Returns false without touching pathNew when the source is missing; otherwise any
		// existing target is deleted first, because File.Move throws when the destination exists.
		if(!File.Exists(pathOld))
		{
			Debug.Log ("不存在此文件");
			return false;
		}

		if(File.Exists(pathNew))
		{
			File.Delete(pathNew);
		}
		File.Move(pathOld,pathNew);
		return true;
	}

	public static UnityEngine.Object GetResource(string path)
	{

		return Resources.Load(path);
	}


	public static Vector3 PointToPoint(Vector3 vec)
	{
		// Snaps each axis to a cell centre, and z becomes 0. Fractional values move to the centre
		// of their own cell: 2.3 → 2.5 and -2.3 → -2.5. Whole values fall into a neighbouring
		// cell: positive ones go down (2 → 1.5), while zero and negative ones go up (0 → 0.5, -2 →
		// -1.5).
		return new Vector3((int)(vec.x/1f)+(Mathf.Abs(vec.x%1)>0f?(vec.x>0f?0.5f:-0.5f):(vec.x<=0f?0.5f:-0.5f)), (int)(vec.y/1f) + (Mathf.Abs(vec.y%1)>0f?(vec.y>0f?0.5f:-0.5f):(vec.y <= 0f?0.5f:-0.5f)));
	}

	public static void SetObjOrder(BaseMapObject obj)
	{
		int order = GetObjDefaultOrder(obj);
		// The shadow is set one below the sprite so it always draws behind it; children are
		// re-ordered afterwards from the new sprite order.
		obj.sprite.sortingOrder = order;
		if(obj.shadow != null)
			obj.shadow.sortingOrder = order-1;

		obj.SetChildrenOrder();
	}
	
	public static void SetObjOrder(BaseMapObject obj,int changeorder)
	{
		// changeorder is an offset added to the computed default, for example to lift an object
		// above its neighbours for a while.
		int order = GetObjDefaultOrder(obj)+changeorder;
		obj.sprite.sortingOrder = order;
		if(obj.shadow != null)
			obj.shadow.sortingOrder = order-1;

		obj.SetChildrenOrder();
	}


	public static void SetObjOrder(BaseMapObject obj, int changeorder, ChildrendOrder i)
	{
		// Unlike the other overloads, changeorder is taken as the absolute order, and the shadow's
		// order is left unchanged.
		obj.sprite.sortingOrder = changeorder;
		obj.SetChildrenOrder();
	}


	public static int GetObjDefaultOrder(BaseMapObject obj)
	{
		float layerIndex = obj.layerIndex;
		// Layer 4 is sorted as layer 2.5, which puts it between layers 2 and 3.
		if(layerIndex == 4)
			layerIndex = 2.5f;
		// Lower objects draw on top: each row down adds 5, and each layer step adds 60, which
		// equals 12 rows. The unary minus binds to the cast before the multiply. Example: y 3.5 on
		// layer 2 gives -(int)3.0*5 + 60 = 45; the same y on layer 4 gives -15 + 90 = 75.
		return -(int)(obj.transform.position.y-0.5f)*5+(int)((layerIndex-1)*60);
	}

	public static int GetObjDefaultOrder(float layerIndex, float posy)
	{
		// Same formula as the overload above, but without the layer 4 → 2.5 remap, so callers pass
		// the layer value to use directly.
		return -(int)(posy-0.5f)*5+(int)((layerIndex-1)*60);		
	}

	public static bool IsInSamePosition(BaseMapObject obj1,BaseMapObject obj2)
	{
		// With one-unit cells, a distance under 0.5 means both objects sit on the same cell.
		return Vector3.Distance(obj1.transform.position,obj2.transform.position) < 0.5f;
	}

	public static bool IsInSamePosition(Vector3 obj1,Vector3 obj2)
	{
		return Vector3.Distance(obj1,obj2) < 0.5f;
	}

	public static bool IsCanHurtProperty(BaseMapObject obj, GameAttackProperty property)
	{
		switch(property)
		{
			// Normal attacks never count; each other property checks its matching config flag,
			// which must be exactly 1. Unlisted properties return false.
			case GameAttackProperty.normal: return false;
			case GameAttackProperty.fire: return obj.myConf.isburning == 1;
			case GameAttackProperty.poison: return obj.myConf.ispoisoning == 1;
			case GameAttackProperty.bomb: return obj.myConf.isblast == 1;
			case GameAttackProperty.iron: return obj.myConf.isironFight == 1;
		}
		return false;
	}

	public static Vector3 GetMovePosByDir(GameDir dir)
	{
		// Values other than the four directions give the zero vector, so no move happens.
		Vector3 newPos = new Vector3(0,0);
		switch(dir)
		{
			case GameDir.Up: newPos = new Vector3(0,1);break;
			case GameDir.Down: newPos = new Vector3(0,-1);break;
			case GameDir.Right: newPos = new Vector3(1,0);break;
			case GameDir.Left: newPos = new Vector3(-1,0);break;
		}

		return newPos;
	}

	public static GameDir DirFlip(GameDir dir)
	{
		switch(dir)
		{
			case GameDir.Up: return GameDir.Down;
			case GameDir.Down: return GameDir.Up;
			case GameDir.Right: return GameDir.Left;
			case GameDir.Left: return GameDir.Right;
		}
		// Any value other than the four directions flips to Down.
		return GameDir.Down;
	}


	public static GameDir GetMoveDir(Vector2 startPos,Vector2 targetPos)
	{
		GameDir dir = GameDir.Left;

		// The horizontal axis is checked first and needs at least half a cell of difference. From
		// (0,0) to (1,1) the result is Right even though y also changes. If both differences are
		// under 0.5, Left is returned.
		if(startPos.x - targetPos.x >= 0.5f)
		{
			dir = GameDir.Left;
		}
		else if(startPos.x - targetPos.x <= -0.5f)
		{
			dir = GameDir.Right;
		}
		else if(startPos.y - targetPos.y <= -0.5f)
		{
			dir = GameDir.Up;
		}
		else if(startPos.y - targetPos.y >=0.5f)
		{
			dir = GameDir.Down;
		}
		return dir;
	}

	public static void PosToLayer(BaseMapObject obj,float Y)
	{
		(obj.transform.Find("Model").GetComponent<SpriteRenderer>()).sortingOrder =  - (int)(obj.transform.position.y - 0.5f + Y) *10 +obj.myConf.layerIndex;
	}
	
	
	
	public static void CopyMapObjectEditorPara(MapObjSingleManager from,MapObjSingleManager to)
	{
		// StateId is copied only for these four props, and for Prop_001 only when its state is
		// below 5; the movement and enable fields below are always copied.
		if( from.myConf.GetId() == "Prop_016"  || from.myConf.GetId() == "Prop_012" || from.myConf.GetId() == "Prop_014" || from.myConf.GetId() == "Prop_015")
		{
			to.myData.StateId = from.myData.StateId;
		}

		if(from.myConf.GetId() == "Prop_001" && from.myData.StateId <5)
		{
			to.myData.StateId = from.myData.StateId;
		}

		to.Enable = from.Enable;
		
		to.Zaxis = from.Zaxis;
		to.IsMove = from.IsMove;
		to.Speed = from.Speed;
		to.Direction = from.Direction;
		to.TargetPos = from.TargetPos;
	}
	
	public static MapObjSingleManager CreateMapObjById(string id)
	{
        // Enum.Parse is case-sensitive and throws ArgumentException when id is not an enMSObjID
        // name.
        return CreateMapObjById((enMSObjID)Enum.Parse(typeof(enMSObjID), id));	
	}
	
	public static MapObjSingleManager CreateMapObjById(enMSObjID id)
	{
		BaseMapObject obj = BaseMapObject.CreateById( id );

		// The object is named after the enum name, and its current scale and rotation are stored
		// in myData before init runs.
		obj.myData.Name = string.Empty + id;

		obj.myData.Scale = obj.transform.localScale;
		
		obj.myData.Rotation = obj.transform.eulerAngles;
		
		obj.init();

		return obj.GetComponent<MapObjSingleManager>();
	}	


	public static bool JudgeIsLoad(int curLayer, int load)
	{
		// load packs layer sets into one code: 2, 3 and 4 are single layers, 5 means layers 2+3, 6
		// means 2+4, 7 means 3+4 and 8 means all three. Any curLayer other than 2, 3 or 4 returns
		// false.
		switch(curLayer)
		{
			case 2:
				if(load == 2 || load == 5 || load == 6 || load == 8)
					return true;
				else
					return false;
			case 3:
				if(load == 3 || load == 5 || load == 7 || load == 8)
					return true;
				else
					return false;
			case 4:
				if(load == 4 || load == 6 || load == 7 || load == 8)
					return true;
				else
					return false;
		}
		return false;
	}


	public static Vector3 EularToPos(float eular)
	{
		// Only the exact angles 0, 90, 180 and 270 match (up, right, down, left); any other value
		// returns the zero vector.
		if(eular == 0)
			return new Vector3(0,1);
		if(eular == 270)
			return new Vector3(-1,0);                                                                                          
		if(eular == 180)
			return new Vector3(0,-1);
		if(eular == 90)
			return new Vector3(1,0);
		return new Vector3();
	}
	
	public static GameDir EularToDir(int angle)
	{
		// Negative angles are mirrored by Abs, so -90 is read as 90 (Up). Ranges: (45,135] gives
		// Up, (135,215] Left, (215,305] Down, and everything else Right, which includes 0–45 and
		// 305–359.
		int absangle = Mathf.Abs(angle%360);
		if(absangle>45 && absangle<=135)
			return GameDir.Up;
		if(absangle>135 && absangle<=215)
			return GameDir.Left;
		if(absangle>215 && absangle<=305)
			return GameDir.Down;
		else	
			return GameDir.Right;
	}	

	public static int PosToEular(Vector2 pos)
	{
		// Exact vector equality is required; any other vector, including the zero vector, maps to
		// 0.
		if(pos == new Vector2(0,1))
			return 0;
		if( pos== new Vector2(-1,0))
			return 270;
		if(pos == new Vector2(0,-1))
			return 180;
		if( pos == new Vector2(1,0))
			return 90;	
		return 0;
	}	

	public static float DirToAngle(GameDir dir)
	{
		switch(dir)
		{
			// Any value other than the four directions maps to 0, the same as Up.
			case GameDir.Up: return 0;
			case GameDir.Down: return 180;
			case GameDir.Left: return 90;
			case GameDir.Right: return 270;
			default: return 0;
		}
	}
	
	
	public static bool LimitString(string str, int LimitCount,string add)
	{
		// The byte count of str plus add uses Encoding.Default, which depends on the platform, so
		// the same text can count differently on different machines.
		if(System.Text.Encoding.Default.GetByteCount(str+add)>LimitCount)
		{
			return false;
		}
		return true;
	}
	
	public static bool LimitString(string str)
	{
		// Every character must be a CJK ideograph in 0x4E00–0x9FBB, an ASCII letter, a digit, or
		// one of " _-*+."; an empty string passes.
		char[] limit = str.ToCharArray();
		for(int i=0;i<limit.Length;i++)
		{
			if(limit[i]>=0x4e00 && limit[i]<=0x9fbb)
				continue;
			if( LimitString_en(limit[i].ToString()))
				continue;
			if( LimitString_co(limit[i].ToString()))
				continue;
			if( LimitString_Sign(limit[i].ToString()))
				continue;

			return false;
		}
		return true;
	}
	
	public static bool LimitString_en(string str)
	{
		string limit ="abcdefghijklmnopqrstuvwxyz";
		// The character is lower-cased before the check, so upper-case letters pass too.
		return limit.Contains(str.ToLower());
	}
	
	public static bool LimitString_co(string str)
	{
		string limit ="0123456789";
		return limit.Contains(str.ToLower());
	}
	
	public static bool LimitString_Sign(string str)
	{
		string limit =" _-*+.";
		return limit.Contains(str.ToLower());
	}


	public static bool NameShield(string str)
	{	
		// The match is case-insensitive on both sides, and any shield entry found anywhere inside
		// str returns true.
		c_Shield[] list = c_Shield.List;
		for(int i=0;i<list.Length;i++)
		{
			if(str.ToLower().Contains(list[i].text.ToLower()))
			{
				return true;
			}
		}	
		return false;
	}
	
	/// <summary>
	/// Calling NameShield with one argument binds to the bool overload, because C# prefers the
	/// candidate that needs no default value; pass replace explicitly to reach this one.
	/// </summary>
	public static string NameShield(string str, string replace= "***")
	{	
		string TempName = str;
		c_Shield[] list = c_Shield.List;
		for(int i=0;i<list.Length;i++)
		{
			string cur =list[i].text;
			// Unlike the bool overload, the matching here is case-sensitive, and each entry is
			// replaced in the text left over from earlier replacements.
			if(TempName.Contains(cur))
			{
				TempName  = TempName.Replace(cur,replace);
			}
		}	
		string Temp = TempName;
		bool isAllEmpty = true;
		for(int i=0;i<Temp.Length;i++)
		{
			if(Temp[i]!=' ')
				isAllEmpty = false;		
		}
		// A result of only spaces, or an empty input, becomes an empty string.
		if(isAllEmpty)
			TempName = string.Empty;
		return TempName;
	}

	public static string GetLevelNameByFileName(string fileName)
	{
		// File names follow levelid_levelname[_headid]. For "12_Forest_3" the id is "12", the name
		// "Forest" and the head "3"; a name that itself contains "_" comes back cut at its first
		// underscore.
		string[] args =	fileName.Split('_');
		if(args.Length < 2)
		{
			Debug.Log("fileName format error !!");
			return string.Empty;
		}
		return args[1];
	}
	
	public static string GetLevelIdByFileName(string fileName)
	{
		string[] args =	fileName.Split('_');
		if(args.Length < 2)
		{
			Debug.Log("fileName format error !!");
			return string.Empty;
		}
		return args[0];
	}
	
	
	public static string GetHeadIdByFileName(string fileName)
	{
		string[] args =	fileName.Split('_');
		if(args.Length < 3)
		{
			// Names with no third part give head id "0" instead of an error.
			return "0";
		}
		return args[2];
	}	
	
	public static Color GetColor(ColorTag tag)
	{
		switch(tag)
		{
			case ColorTag.Red:		return new Color(0.5f,0.4f,0.4f);
			case ColorTag.Blue:		return new Color(0.68f,0.68f,0.94f);
			case ColorTag.white:	return Color.white;
			case ColorTag.Gray:		return new Color(0.3f,0.3f,0.3f);
			case ColorTag.Common:	return Color.white;
			// The burn stages darken step by step: 0.8, then 0.6, then 0.4 grey.
			case ColorTag.Burn_1:	return new Color(0.8f,0.8f,0.8f);
			case ColorTag.Burn_2:	return new Color(0.6f,0.6f,0.6f);
			case ColorTag.Burn_3:	return new Color(0.4f,0.4f,0.4f);
		   	default: return Color.white;
		}	
	}
	
	public static string GetLevelFileName(string levelid,string levelname)
	{
		return levelid+"_"+levelname;
	}
	
	public static void ShowNotice(string title,string notice,CallBack_0 yes = null,CallBack_0 cancel = null)
	{
		FuiController.TipsPop(title,notice,yes,cancel);
	}
	
	public static bool SaveLevelImage(string levelFileName,RenderTexture rt)
	{
		Texture2D temp = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);
		// ReadPixels copies from RenderTexture.active, not from rt, so rt must be made active
		// before this call.
		temp.ReadPixels(new Rect(0,0,rt.width,rt.height),0,0);
		byte[] byt = temp.EncodeToPNG();
		byte[] gzipData = GameCommon.CompressGZip(byt);
		// The file ends in .png but holds GZip-compressed PNG bytes, so it can only be read back
		// through GetLevelImage. The method returns true without checking the write.
		WriteByteToFile(gzipData, GameConst.GetLevelImagePath()+"/"+levelFileName+".png");
		return true;
	}
	
	public static Texture2D GetLevelImage(string levelFileName)
	{
		byte[] gzipData = ReadByteToFile(GameConst.GetLevelImagePath()+"/"+levelFileName+".png");
		byte[] byt = GameCommon.UnGZip(gzipData);
		// The 100x100 size is only a placeholder; LoadImage resizes the texture to the PNG's own
		// size.
		Texture2D temp = new Texture2D(100,100);
		temp.LoadImage(byt);		
		return temp;
	}
	
	
	
	public static long GetTimeStamp(bool isseconds = true)
	{ 
		// Elapsed time since the Unix epoch in UTC; Convert.ToInt64 rounds to the nearest whole
		// unit (midpoint to even) instead of truncating.
		TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
		long result;
		if(isseconds)
		{
			result = Convert.ToInt64(ts.TotalSeconds);
		}
		else
		{
			result = Convert.ToInt64(ts.TotalMilliseconds);
		}
		return result;
	}	
	
	public static string[] GetDrop(string drop)
	{
		// Input shorter than 8 characters yields two empty strings. The result is [itemId, count],
		// where item ids under 8 characters are blanked.
		if(drop == null || drop == string.Empty || drop.Length < 8)
		{
			string[] item2= {string.Empty,string.Empty};
			return item2;
		}
		
		string[] item = drop.Split(',');
		if(item.Length < 1)
		{
			item = new string[2]{string.Empty,string.Empty};
			item[0] = drop;
			item[1] = UnityEngine.Random.Range(1,5).ToString();
			return item;
		}
		
		if(item.Length < 2)
		{
			// With no comma the count is random; UnityEngine.Random.Range with ints excludes the
			// maximum, so it is 1 to 4. Example: "Prop_0123" → ["Prop_0123", "1".."4"].
			item = new string[2]{item[0],UnityEngine.Random.Range(1,5).ToString()};
			if(item[0].Length<8)
			{
				item[0] = string.Empty;
			}
			return item;
		}
		
		if(item[0].Length<8)
		{
			item[0] = string.Empty;
		}
		
		// An empty count such as in "Prop_0123," becomes "1"; any entries past the second are
		// returned unchanged.
		if(item[1].Length<1)
		{
			item[1] = "1";
		}
		return item;
	}

	public string GetString_urluncode(string str)
	{
		// Decodes %-escapes in str as UTF-8; this is an instance method, unlike the rest of the
		// class.
		str = WWW.UnEscapeURL(str, System.Text.Encoding.GetEncoding("utf-8"));
		return str;
	}

    /// <summary>
    /// s is the world point where the current pan step began and f the current one; the camera
    /// moves by their difference.
    /// </summary>
    static Vector3 s = new Vector3();
    static  Vector3 f = new Vector3();
    /// <summary>
    /// TouchSF is true while a pan was active in an earlier call, so OnOverTouch fires once when it
    /// ends; TouchTime adds up frame time between pan steps.
    /// </summary>
    static bool TouchSF = false;
    static float TouchTime;
    /// <summary>
    /// TouchId is the finger driving the two-finger pan; -1 means a new one should be picked.
    /// </summary>
    static int TouchId;
    /// <summary>
    /// Returns true while a two-finger touch or a middle-mouse drag is in progress, and false
    /// otherwise. The camera moves at most once every 0.02 s of held time. In game the pan is free;
    /// outside it x and y are clamped to ±15.
    /// </summary>
    public static bool DoubleMode(Transform transformCamera, Camera m_camera, CallBack_0 OnMoveCallBack, CallBack_0 OnOverTouch)
    {
        
        if (Input.touchCount > 1)
        {
            if (TouchId == -1)
            {
                // The last touch in the array is taken as the tracked finger, and both points
                // start at its position so the first step moves nothing.
                TouchId = Input.touches[Input.touchCount - 1].fingerId;//取最大Id
                s = m_camera.ScreenToWorldPoint(Input.touches[Input.touchCount - 1].position);
                f = m_camera.ScreenToWorldPoint(Input.touches[Input.touchCount - 1].position);
            }


            
            
            bool ishave = false;
            for (int i = 0; i < Input.touches.Length; i++ )
            {
                
                if (TouchId == Input.touches[i].fingerId)
                {
                    TouchTime += Time.deltaTime;
                    f = m_camera.ScreenToWorldPoint(Input.touches[i].position);
                    if (TouchTime > 0.02f)
                    {
                        // The camera moves against the finger so the world point under it stays
                        // put. Example: s (2,0), f (3,0) and camera at (0,0) give (-1,0).
                        Vector3 sss = m_camera.transform.position - (f - s);
                        if (GamePlayManager.isInGame)
                        {
                            transformCamera.transform.position = new Vector3(sss.x, sss.y, m_camera.transform.position.z);
                        }
                        else
                        {
                            transformCamera.transform.position = new Vector3(Mathf.Clamp(sss.x, -15.0f, 15.0f), Mathf.Clamp(sss.y, -15.0f, 15.0f), m_camera.transform.position.z);
                        }

                        // After the camera moves, the same screen point maps to a new world point,
                        // so s and f are re-read to start the next step from zero.
                        s = m_camera.ScreenToWorldPoint(Input.touches[i].position);
                        f = m_camera.ScreenToWorldPoint(Input.touches[i].position);
                        TouchTime = 0;
                        if (OnMoveCallBack != null)
                            OnMoveCallBack();
                    }
                    ishave = true;
                }
            }
            // When the tracked finger is no longer among the touches, tracking resets so the next
            // call picks a new finger.
            if (!ishave)
                TouchId = -1;
            
            TouchSF = true;
            return true;
        }
        // With fewer than two touches any finger tracking is dropped, and input falls through to
        // the middle mouse button.
        TouchId = -1;
        if (Input.GetMouseButtonDown(2))
        {

            // On the press frame only the anchor is set; the camera starts moving on later frames
            // while the button is held.
            s = m_camera.ScreenToWorldPoint(Input.mousePosition);
            f = m_camera.ScreenToWorldPoint(Input.mousePosition);
            TouchSF = true;
            return true;
        }


        if (Input.GetMouseButton(2))
        {
            TouchTime += Time.deltaTime;
            f = m_camera.ScreenToWorldPoint(Input.mousePosition);
            if (TouchTime > 0.02f)
            {
                Vector3 sss = m_camera.transform.position - (f - s);
                if (GamePlayManager.isInGame)
                {
                    transformCamera.transform.position = new Vector3(sss.x, sss.y, m_camera.transform.position.z);
                }
                else
                {
                    transformCamera.transform.position = new Vector3(Mathf.Clamp(sss.x, -15.0f, 15.0f), Mathf.Clamp(sss.y, -15.0f, 15.0f), m_camera.transform.position.z);
                }

                s = m_camera.ScreenToWorldPoint(Input.mousePosition);
                f = m_camera.ScreenToWorldPoint(Input.mousePosition);
                TouchTime = 0f;
                if (OnMoveCallBack != null)
                    OnMoveCallBack();
            }

            TouchSF = true;
            return true;
        }


        // Reached only once nothing is held, so OnOverTouch runs once per finished pan.
        if (TouchSF)
        {
            TouchSF = false;
            if (OnOverTouch != null)
                OnOverTouch();
        }
        return false;
    }

    ///     <summary>
    ///         拖拽视图（viewport moving）
    ///     </summary>
    public static void DragCamera(Transform transformCamera,Camera m_camera, CallBack_0 OnMoveCallBack, CallBack_0 OnOverTouch)
    {

        // Same pan logic as DoubleMode's middle-mouse path, but on the left button, always clamped
        // to ±15, and with no return value.
        if (Input.GetMouseButtonDown(0))
        {
            s = m_camera.ScreenToWorldPoint(Input.mousePosition);
            f = m_camera.ScreenToWorldPoint(Input.mousePosition);
            TouchSF = true;
            return;
        }


		if (Input.GetMouseButton(0))
		{
            TouchTime += Time.deltaTime;
            f = m_camera.ScreenToWorldPoint(Input.mousePosition);
            if (TouchTime > 0.02f)
            {
                Vector3 sss = m_camera.transform.position - (f - s);
                transformCamera.transform.position = new Vector3(Mathf.Clamp(sss.x, -15.0f, 15.0f), Mathf.Clamp(sss.y, -15.0f, 15.0f), m_camera.transform.position.z);
                s = m_camera.ScreenToWorldPoint(Input.mousePosition);
                f = m_camera.ScreenToWorldPoint(Input.mousePosition);
                TouchTime = 0f;
                if (OnMoveCallBack != null)
                    OnMoveCallBack();
            }

            TouchSF = true;
			return ;
		}

		if(TouchSF)
		{
			TouchSF = false;
            if (OnOverTouch != null)
                OnOverTouch();
		}
	}

    public static float GetAngle(Vector2 center, Vector2 v)
    {
        // A vertical line is handled here to avoid dividing by zero: straight up gives 90,
        // straight down 270, and equal points give 0.
        if (Math.Abs(center.x - v.x) < 0.0001f)
        {
            if (Math.Abs(center.y - v.y) < 0.0001f)
            { return 0; }
            else if (v.y - center.y > 0)
            {
                return 90;
            }
            else
            {
                return 270;
            }
        }

        float tan = Mathf.Atan((center.y - v.y) / (center.x - v.x));
       
        float angel = tan * 180 / 3.1415927f;
        // Atan only covers -90..90, so points to the left add 180 and points lower-right add 360,
        // giving 0–360 counter-clockwise from +x. Example: center (0,0), v (-1,1) gives -45 + 180
        // = 135.
        if (v.x - center.x < 0)
            angel += 180;
        else if (v.y - center.y < 0)
            angel += 360;
        return angel;
    }

    public static bool CheckMapObjOnlyFloor(Vector3 vec)
    {
        // Dictionary lookup uses exact Vector3 equality, so vec must match a stored cell key
        // exactly. A cell counts only when it holds exactly one object, which is Prop_001 with
        // state 3 or less.
        if (!GamePlayManager.GetInstance().MapObjDic.ContainsKey(vec))
            return false;


        List<MapObjSingleManager> list = GamePlayManager.GetInstance().MapObjDic[vec];
        if (list.Count != 1)
            return false;

        if (list[0].myConf.GetId() == "Prop_001" && list[0].myData.StateId <= 3)
            return true;
        return false;
    }

    /// <summary>
    /// Returns up to _count floor-only cells nearest to _o, in no sorted order; outside the game it
    /// returns an empty list.
    /// </summary>
    public static List<Vector3> VectorRound(Vector3 _o,int _count)
    {
        if(!GamePlayManager.isInGame)
        {
            return new List<Vector3>();
        }
        List<Vector3> vecArray = new List<Vector3>();
        List<Vector3> vecArray_2 = new List<Vector3>();
        foreach (KeyValuePair<Vector3, List<MapObjSingleManager>> kvp in GamePlayManager.GetInstance().MapObjDic)
        {
            if (CheckMapObjOnlyFloor(kvp.Key))
            {
                vecArray.Add(kvp.Key);
            }
        }

        int _max;
        if (vecArray.Count > _count)
            _max = _count;
        else
            _max = vecArray.Count;

        // The first _max cells fill the result; each later cell replaces the current farthest one
        // if it is closer, so the result keeps the closest cells found. _count must be at least 1
        // whenever any floor cell exists, since the replacement step indexes the result list.
        for (int i = 0; i < vecArray.Count; i++)
        {
            if (i < _max)
            {
                vecArray_2.Add(vecArray[i]);
            }
            else
            {
                int _index = GetMaxByArray(vecArray_2, _o);
                Vector3 _big = vecArray_2[_index];
                Vector3 _new = vecArray[i];
                float _bigM = Vector3.Distance(_big, _o);
                float _newM = Vector3.Distance(_new, _o);
                if (_newM < _bigM)
                {
                    vecArray_2[_index] = _new;
                }
            }
        }
        return vecArray_2;
    }
	
    /// <summary>
    /// Returns the index of the cell farthest from _o, keeping the first on ties, and 0 when every
    /// cell is at distance 0 or the list is empty.
    /// </summary>
    private static int GetMaxByArray(List<Vector3> _list, Vector3 _o)
    {
        float _count = 0;
        int _index = 0;
        for (int i = 0; i < _list.Count; i++)
        {
            float _distance = Vector3.Distance(_list[i], _o);
            if (_distance > _count)
            {
                _count = _distance;
                _index = i;
            }
        }
        return _index;
    }

    /// <summary>
    /// Builds the points on rows y = _y and y = -_y for x from -x up to but not including x, in
    /// steps of 1. Example: x 2, _y 1 gives 8 points; when _y is 0 both rows are the same, and the
    /// Contains check keeps only one copy.
    /// </summary>
    static private List<Vector3> VectorRound_X(float x,float _y )
    {
        float[] _yone = { _y, -1*_y };
        List<Vector3> _tiinVector = new List<Vector3>(); ;
        
        for (int m = 0; m < _yone.Length; m++)
        {
            float _ym = _yone[m];
            for (float i = -1 * x; i < x; i++)
            {
                Vector3 _vec = new Vector2(i, _ym);
                if (!_tiinVector.Contains(_vec))
                    _tiinVector.Add(_vec);

            }
        }

        for (int i = 0; i < _tiinVector.Count; i++)
        {
			Debug.Log(_tiinVector[i]);
        }
        return _tiinVector;
    }
    /// <summary>
    /// Builds columns at x = _x and x = -_x in the same way, with y running from -y up to y
    /// exclusive, logging each point before returning.
    /// </summary>
    static private List<Vector3> VectorRound_Y(float _x,float y )
    {
        float[] _xone = { _x, -1 * _x };
        List<Vector3> _tinList = new List<Vector3>(); ;

        for (int m = 0; m < _xone.Length; m++)
        {
            float _xm = _xone[m];
            for (float i = -1 * y; i < y; i++)
            {
                Vector3 _vec = new Vector2(_xm, i);
                if (!_tinList.Contains(_vec))
                    _tinList.Add(_vec);
                
            }
        }

        for (int i = 0; i < _tinList.Count; i++)
        {
            Debug.Log(_tinList[i]);
        }
        return _tinList;
    }
}

public class GameItem
{
	/// <summary>
	/// Holds an item id and count; the constructor sets neither, so both stay null until assigned.
	/// </summary>
	public AHString	itemid; 
	public AHInt	itemcount;
	public GameItem()
	{
	}
}
