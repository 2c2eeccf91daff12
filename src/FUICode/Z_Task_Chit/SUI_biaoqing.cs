/*
 * Button wrapper for the biaoqing item. It caches the GLoader child of the same name once FairyGUI
 * has built the component from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_biaoqing : GButton
	{
		public GLoader m_biaoqing;
		public const string URL = "ui://dpmuoivyn4k418";

		public static SUI_biaoqing CreateInstance()
		{
			return (SUI_biaoqing)UIPackage.CreateObject("Z_Task_Chit", "biaoqing");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_biaoqing = (GLoader)GetChild("biaoqing");
		}
	}
}
