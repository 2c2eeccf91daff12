/*
 * Wraps the Jiaoxue_dhk package component and binds its n0 image and font_01 text field to typed
 * fields once FairyGUI has built the component's children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_dhk : GComponent
	{
		public GImage m_n0;
		public GTextField m_font_01;
		public const string URL = "ui://27eydk0eplcbk";

		public static SUI_Jiaoxue_dhk CreateInstance()
		{
			return (SUI_Jiaoxue_dhk)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_dhk");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_font_01 = (GTextField)GetChild("font_01");
		}
	}
}
