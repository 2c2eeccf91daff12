/*
 * Converts editor path points to and from a string of "x,y" pairs joined by ';', and formats a
 * count of seconds as minutes and seconds. The two ToObjPathList overloads are inverses. Both use
 * the invariant culture, so a decimal point, never a comma, separates fractions whatever the
 * device locale.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class RoseTool
{
	/// <summary>
	/// 路径点列表存成 "x,y;x,y"
	/// </summary>
	public static string ToObjPathList(List<Vector2> list)
	{
		List<string> points = new List<string>();
		for (int i = 0; i < list.Count; i++)
		{
			points.Add(list[i].x.ToString(CultureInfo.InvariantCulture) + "," + list[i].y.ToString(CultureInfo.InvariantCulture));
		}
		return string.Join(";", points.ToArray());
	}

	public static List<Vector2> ToObjPathList(string str)
	{
		List<Vector2> list = new List<Vector2>();
		// Empty entries are dropped, so an empty string or a trailing ';' adds no point. Each
		// entry must hold two numbers, or float.Parse throws.
		string[] points = str.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < points.Length; i++)
		{
			string[] xy = points[i].Split(',');
			list.Add(new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
		}
		return list;
	}

	/// <summary>
	/// 秒数转 "分:秒"
	/// </summary>
	public static string LongToTime(long seconds)
	{
		// Minutes are not capped at 59: 3725 seconds gives "62:05".
		return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}
}
