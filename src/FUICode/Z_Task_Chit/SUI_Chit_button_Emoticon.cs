/*
 * FairyGUI binding for Chit_button_Emoticon. It derives from GComponent, not GButton, so clicks go
 * through the inner m_button, and the emoticon child is cast to its own binding type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_button_Emoticon : GComponent
	{
		public Controller m_c1;
		public GButton m_button;
		public SUI_Emoticon m_Emoticon;
		public const string URL = "ui://dpmuoivyc0a4";

		public static SUI_Chit_button_Emoticon CreateInstance()
		{
			return (SUI_Chit_button_Emoticon)UIPackage.CreateObject("Z_Task_Chit", "Chit_button_Emoticon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_button = (GButton)GetChild("button");
			m_Emoticon = (SUI_Emoticon)GetChild("Emoticon");
		}
	}
}
