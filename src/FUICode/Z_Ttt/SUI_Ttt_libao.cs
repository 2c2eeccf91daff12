/*
 * Wraps the Ttt_libao component. After the base build it caches the c1 controller and the font_02
 * text field, so callers can switch state and set text.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_libao : GComponent
	{
		public Controller m_c1;
		public GTextField m_font_02;
		public const string URL = "ui://w3tq8hbnm7";

		public static SUI_Ttt_libao CreateInstance()
		{
			return (SUI_Ttt_libao)UIPackage.CreateObject("Z_Ttt", "Ttt_libao");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_font_02 = (GTextField)GetChild("font_02");
		}
	}
}
