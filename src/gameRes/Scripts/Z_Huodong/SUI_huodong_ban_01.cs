/*
 * Typed wrapper for a button item of the Z_Huodong package. CreateInstance asks UIPackage for it
 * and casts the result, which works only once URL is registered as this class's extension.
 * ConstructFromXML then stores two controllers and nine children in fields, among them a loader
 * and a nested component.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_ban_01: GButton
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n0;
		public GImage m_n1;
		public GTextField m_font_02;
		public GLoader m_zzq_tb;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GImage m_n6;
		public GTextField m_font_05;
		public GComponent m_goldAnim;
		public const string URL = "ui://u0fb2q4j105u9s";

		public static SUI_huodong_ban_01 CreateInstance()
		{
			return (SUI_huodong_ban_01)UIPackage.CreateObject("Z_Huodong","huodong_ban_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_font_02 = (GTextField)GetChild("font_02");
			m_zzq_tb = (GLoader)GetChild("zzq_tb");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_n6 = (GImage)GetChild("n6");
			m_font_05 = (GTextField)GetChild("font_05");
			// Kept as a plain GComponent, so none of its own members are typed here.
			m_goldAnim = (GComponent)GetChild("goldAnim");
		}
	}
}
