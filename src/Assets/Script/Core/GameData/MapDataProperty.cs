/// <summary>
/// Writes and reads a map header (data version, map id, level name, file name) in a fixed order.
/// The version is stored as a whole number of thousandths, so 1.5 is written as 1500. Reading it
/// back also copies the version into GameCommon.GAME_DATA_VERSION. Clone makes a shallow
/// member-by-member copy.
/// </summary>
public class MapProperty : System.ICloneable
{

	public float dataversion;
	public string mapid = string.Empty;
	public string lvname = string.Empty;
	public string filename = string.Empty;
	
	public MapProperty()
	{
	}
	
    public virtual void Serialize(DataStream writer)
    {
		writer.WriteSInt32((int)(dataversion * 1000f));
		writer.WriteString16(mapid);
		
		writer.WriteString16(lvname);
		writer.WriteString16(filename);
    }

    public virtual void Deserialize(DataStream reader)
    {
		dataversion = (float)reader.ReadSInt32() / 1000f;
		GameCommon.GAME_DATA_VERSION = dataversion;
		mapid = reader.ReadString16();
		lvname = reader.ReadString16();
		filename = reader.ReadString16();
    }

    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
