/*
 * Gives typed access to tongyong_ban_tanchu_main, which pairs a gk_black button with a nested
 * tongyong_ban_tanchu_1 popup body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Email
{
	public class SUI_tongyong_ban_tanchu_main : GComponent
	{
		public GButton m_gk_black;
		public SUI_tongyong_ban_tanchu_1 m_tongyong_ban_tanchu_1;
		public const string URL = "ui://x0njwcsrl0xi10o";

		public static SUI_tongyong_ban_tanchu_main CreateInstance()
		{
			return (SUI_tongyong_ban_tanchu_main)UIPackage.CreateObject("Z_Email", "tongyong_ban_tanchu_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_gk_black = (GButton)GetChild("gk_black");
			// The nested popup is reached through this field. Its own fields are filled by its
			// ConstructFromXML.
			m_tongyong_ban_tanchu_1 = (SUI_tongyong_ban_tanchu_1)GetChild("tongyong_ban_tanchu_1");
		}
	}
}
