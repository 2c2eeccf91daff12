/*
 * Wraps the Ttt_ban_01 panel of the Z_Ttt package, which holds a SUI_Ttt_button_01, a GLoader and
 * six text fields. ConstructFromXML runs the base build first, then caches each child by name. The
 * button cast relies on Z_TttBinder having registered that type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_ban_01 : GComponent
	{
		public SUI_Ttt_button_01 m_Ttt_button_01;
		public GLoader m_zzq_tx;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GTextField m_font_05;
		public GTextField m_font_06;
		public const string URL = "ui://w3tq8hbnm1";

		public static SUI_Ttt_ban_01 CreateInstance()
		{
			return (SUI_Ttt_ban_01)UIPackage.CreateObject("Z_Ttt", "Ttt_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Ttt_button_01 = (SUI_Ttt_button_01)GetChild("Ttt_button_01");
			m_zzq_tx = (GLoader)GetChild("zzq_tx");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_05 = (GTextField)GetChild("font_05");
			m_font_06 = (GTextField)GetChild("font_06");
		}
	}
}
