/*
 * FairyGUI binding for denglu_ban_03 in Z_Denglu. ConstructFromXML caches the child named list_01
 * as a GList.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_ban_03 : GComponent
	{
		public GList m_list_01;
		public const string URL = "ui://let0ocjla1b3";

		public static SUI_denglu_ban_03 CreateInstance()
		{
			return (SUI_denglu_ban_03)UIPackage.CreateObject("Z_Denglu", "denglu_ban_03");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_01 = (GList)GetChild("list_01");
		}
	}
}
