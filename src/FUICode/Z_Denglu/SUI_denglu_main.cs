/*
 * FairyGUI binding for the denglu_main root of Z_Denglu. ConstructFromXML caches six named
 * children, each cast to its generated binding type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_main : GComponent
	{
		public SUI_denglu_ban_01 m_denglu_ban_01;
		public SUI_denglu_ban_02 m_denglu_ban_02;
		public SUI_denglu_ban_03 m_denglu_ban_03;
		public SUI_denglu_ban_04 m_denglu_ban_04;
		public SUI_denglu_button_02 m_denglu_button_02;
		public SUI_denglu_button_03 m_denglu_button_03;
		public const string URL = "ui://let0ocjla1b0";

		public static SUI_denglu_main CreateInstance()
		{
			return (SUI_denglu_main)UIPackage.CreateObject("Z_Denglu", "denglu_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Each cast holds only if Z_DengluBinder registered that child's type before this
			// component was created. Otherwise the child is a plain FairyGUI object and the cast
			// throws InvalidCastException.
			m_denglu_ban_01 = (SUI_denglu_ban_01)GetChild("denglu_ban_01");
			m_denglu_ban_02 = (SUI_denglu_ban_02)GetChild("denglu_ban_02");
			m_denglu_ban_03 = (SUI_denglu_ban_03)GetChild("denglu_ban_03");
			m_denglu_ban_04 = (SUI_denglu_ban_04)GetChild("denglu_ban_04");
			m_denglu_button_02 = (SUI_denglu_button_02)GetChild("denglu_button_02");
			m_denglu_button_03 = (SUI_denglu_button_03)GetChild("denglu_button_03");
		}
	}
}
