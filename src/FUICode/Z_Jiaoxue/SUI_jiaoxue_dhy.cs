/*
 * Wraps the jiaoxue_dhy component and binds its two images, n2 and n4, and its font_01 text field
 * to typed fields once FairyGUI has built the component's children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_jiaoxue_dhy : GComponent
	{
		public GImage m_n2;
		public GTextField m_font_01;
		public GImage m_n4;
		public const string URL = "ui://27eydk0ej9tcp";

		public static SUI_jiaoxue_dhy CreateInstance()
		{
			return (SUI_jiaoxue_dhy)UIPackage.CreateObject("Z_Jiaoxue", "jiaoxue_dhy");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n2 = (GImage)GetChild("n2");
			m_font_01 = (GTextField)GetChild("font_01");
			m_n4 = (GImage)GetChild("n4");
		}
	}
}
