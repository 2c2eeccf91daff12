/*
 * FairyGUI binding for Chit_ban_xinxi. It caches the graph n1 and the nested Chit_ban_xinxi_1
 * component; that cast needs the nested type registered before creation.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Chit_ban_xinxi : GComponent
	{
		public GGraph m_n1;
		public SUI_Chit_ban_xinxi_1 m_Chit_ban_xinxi_1;
		public const string URL = "ui://dpmuoivyc0a6";

		public static SUI_Chit_ban_xinxi CreateInstance()
		{
			return (SUI_Chit_ban_xinxi)UIPackage.CreateObject("Z_Task_Chit", "Chit_ban_xinxi");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChild("n1");
			m_Chit_ban_xinxi_1 = (SUI_Chit_ban_xinxi_1)GetChild("Chit_ban_xinxi_1");
		}
	}
}
