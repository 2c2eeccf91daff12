using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// Copies the XML tables (Resources/Xml/*.xml) out to the persistent data folder once, and reads them from there.
/// </summary>
public class CheckAndCreateXmlConfigToOut
{
    private static CheckAndCreateXmlConfigToOut instance;
    private static readonly string[] m_Tables = { "c_RandomName", "c_ChangeUI", "c_Shield" };

    public static CheckAndCreateXmlConfigToOut GetInstance()
    {
        if (instance == null)
            instance = new CheckAndCreateXmlConfigToOut();
        return instance;
    }

    private static string OutPath(string name)
    {
        return Path.Combine(Application.persistentDataPath, "Xml", name + ".xml");
    }

    public void CheckXMl()
    {
        Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Xml"));
        foreach (string name in m_Tables)
        {
            if (!File.Exists(OutPath(name)))
                File.WriteAllText(OutPath(name), Resources.Load<TextAsset>("Xml/" + name).text);
        }
    }

    /// <summary>
    /// One T per element of the table; each attribute sets the field of that name.
    /// </summary>
    public static T[] Load<T>() where T : new()
    {
        List<T> list = new List<T>();
        foreach (XElement row in XDocument.Load(OutPath(typeof(T).Name)).Root.Elements())
        {
            T data = new T();
            foreach (XAttribute a in row.Attributes())
            {
                var field = typeof(T).GetField(a.Name.LocalName);
                field.SetValue(data, Convert.ChangeType(a.Value, field.FieldType));
            }
            list.Add(data);
        }
        return list.ToArray();
    }
}
