/*
 * Gives typed access to gk_ban_1, a small Z_Guanqia button with a controller, a loader, an image
 * and one text field. ConstructFromXML stores them by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Guanqia
{
	public class SUI_gk_ban_1 : GButton
	{
		public Controller m_c1;
		public GLoader m_zzq_gk;
		public GImage m_n13;
		public GTextField m_font_02;
		public const string URL = "ui://6ety8u7agm0k17";

		public static SUI_gk_ban_1 CreateInstance()
		{
			return (SUI_gk_ban_1)UIPackage.CreateObject("Z_Guanqia", "gk_ban_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The c1 field is null if the package item defines no controller with that name.
			m_c1 = GetController("c1");
			m_zzq_gk = (GLoader)GetChild("zzq_gk");
			m_n13 = (GImage)GetChild("n13");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
