/*
 * FairyGUI binding for denglu_ban_04 in Z_Denglu. It caches no children; it exists so the
 * registered URL maps to a type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_ban_04 : GComponent
	{
		public const string URL = "ui://let0ocjla1b4";

		public static SUI_denglu_ban_04 CreateInstance()
		{
			return (SUI_denglu_ban_04)UIPackage.CreateObject("Z_Denglu", "denglu_ban_04");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
		}
	}
}
