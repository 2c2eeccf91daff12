/*
 * Wraps the Ttt_main screen. After the base build it caches a list, the AwardNull container, the
 * nested SUI_Ttt_ban_01 panel and a progress bar, all looked up by child name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_main : GComponent
	{
		public GList m_list_01;
		public GComponent m_AwardNull;
		public SUI_Ttt_ban_01 m_Ttt_ban_01;
		public GProgressBar m_Ttt_jdt;
		public const string URL = "ui://w3tq8hbnm0";

		public static SUI_Ttt_main CreateInstance()
		{
			return (SUI_Ttt_main)UIPackage.CreateObject("Z_Ttt", "Ttt_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_01 = (GList)GetChild("list_01");
			m_AwardNull = (GComponent)GetChild("AwardNull");
			m_Ttt_ban_01 = (SUI_Ttt_ban_01)GetChild("Ttt_ban_01");
			m_Ttt_jdt = (GProgressBar)GetChild("Ttt_jdt");
		}
	}
}
