/*
 * Holds the saved state of one placed map object: name, object ID, camp, scene and state IDs, and
 * position, rotation and scale. Each vector is kept in a V3 holder, and the public Vector3
 * properties copy values in and out of it. Serialize and Deserialize must handle the fields in
 * exactly the same order. Each vector component is stored as a fixed-point integer in thousandths.
 */
using UnityEngine;
using System;



[Serializable]
public class V3
{
    public float x;
    public float y;
    public float z;

    public V3() { }

    public V3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public void InitByVector3(Vector3 v)
    {
        this.x = v.x;
        this.y = v.y;
        this.z = v.z;
    }

    public Vector3 GetVector3()
    {
        return new Vector3()
        {
            x = this.x,
            y = this.y,
            z = this.z
        };
    }
}

/// <summary>
/// MapobjectID ： 策划配置文件ID， MapObjData 关卡自己的对象Data
/// </summary>
[Serializable]
public class BaseMapObjectData
{
    public int onlysceneid;
    public int stateid;

    public enMSObjID objID;

    public enMSCamp camp;

    private string name = string.Empty;

    /// <summary>
    /// Each getter builds a fresh Vector3, so changing Position.x on the returned value does not
    /// reach the data. Assign the whole property instead.
    /// </summary>
    private V3 position = new V3();
    private V3 rotation = new V3();
    private V3 scale = new V3();

    /// <summary>
    /// Fixed-point scale: 1.2345 is written as (int)1234.5 = 1234 and read back as 1.234. Negative
    /// values truncate toward zero, and only components within about ±2,147,483 fit in the 32-bit
    /// field.
    /// </summary>
    const int floatRetainPlace = 1000;

    public BaseMapObjectData() { }

    public string Name
    {
        get
        {
			return name;
        }
        set
		{
			name = value;
		}
    }

    public Vector3 Position
    {
        get
        {
            return position.GetVector3();
        }
        set
        {
            position.InitByVector3(value);
        }
    }

    public Vector3 Rotation
    {
        get
        {
            return rotation.GetVector3();
        }
        set
        {
            rotation.InitByVector3(value);
        }
    }

    public Vector3 Scale
    {
        get
        {
            return scale.GetVector3();
        }
        set
        {
            scale.InitByVector3(value);
        }
    }

    public int OnlySceneId
    {
        get
        {
            return onlysceneid;
        }
        set
        {
            onlysceneid = value;
        }
    }


    public int StateId { get { return stateid; } set { stateid = value; } }

    /// <summary>
    /// The field order here (name, objID, camp, onlysceneid, stateid, then position, rotation and
    /// scale as x, y, z) must match Deserialize exactly.
    /// </summary>
    public virtual void Serialize(DataStream writer)
    {
        writer.WriteString16(name);

        writer.WriteSInt32((int)objID);

        writer.WriteSInt32((int)camp);

		writer.WriteSInt32(onlysceneid);
		writer.WriteSInt32(stateid);

        writer.WriteSInt32((int)(Position.x * floatRetainPlace));
        writer.WriteSInt32((int)(Position.y * floatRetainPlace));
        writer.WriteSInt32((int)(Position.z * floatRetainPlace));

        writer.WriteSInt32((int)(Rotation.x * floatRetainPlace));
        writer.WriteSInt32((int)(Rotation.y * floatRetainPlace));
        writer.WriteSInt32((int)(Rotation.z * floatRetainPlace));

        writer.WriteSInt32((int)(Scale.x * floatRetainPlace));
        writer.WriteSInt32((int)(Scale.y * floatRetainPlace));
        writer.WriteSInt32((int)(Scale.z * floatRetainPlace));
    }

    public virtual void Deserialize(DataStream reader)
    {
        name = reader.ReadString16();

        objID = (enMSObjID)reader.ReadSInt32();
        camp = (enMSCamp)reader.ReadSInt32();

		onlysceneid = reader.ReadSInt32();
		stateid = reader.ReadSInt32();

		// C# evaluates arguments left to right, so the three reads come back as x, y, z in the
		// order they were written.
		Position = new Vector3(reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace);
        Rotation = new Vector3(reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace);
        Scale = new Vector3(reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace, reader.ReadSInt32() / (float)floatRetainPlace);
	}
}
