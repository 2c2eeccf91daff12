/*
 * Typed wrapper for a plain component of the Z_Huodong package. CreateInstance casts the object
 * UIPackage builds, so URL must be registered as this class's extension first. ConstructFromXML
 * stores one controller and seven children, and four of them are cast to other wrapper classes.
 * Their items must be registered as those types too, or the casts throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Huodong
{
	public class SUI_huodong_ban_02: GComponent
	{
		public Controller m_c1;
		public GImage m_n1;
		public SUI_huodong_tiao m_huodong_tiao;
		public GTextField m_font_02;
		public SUI_huodong_button_02 m_huodong_button_02;
		public SUI_huodong_button_03 m_huodong_button_03;
		public SUI_huodong_button_04 m_huodong_button_04;
		public GComponent m_List_01;
		public const string URL = "ui://u0fb2q4jj4c09u";

		public static SUI_huodong_ban_02 CreateInstance()
		{
			return (SUI_huodong_ban_02)UIPackage.CreateObject("Z_Huodong","huodong_ban_02");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n1 = (GImage)GetChild("n1");
			m_huodong_tiao = (SUI_huodong_tiao)GetChild("huodong_tiao");
			m_font_02 = (GTextField)GetChild("font_02");
			m_huodong_button_02 = (SUI_huodong_button_02)GetChild("huodong_button_02");
			m_huodong_button_03 = (SUI_huodong_button_03)GetChild("huodong_button_03");
			m_huodong_button_04 = (SUI_huodong_button_04)GetChild("huodong_button_04");
			// Held as a plain GComponent, not as a list type.
			m_List_01 = (GComponent)GetChild("List_01");
		}
	}
}
