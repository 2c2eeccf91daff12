/*
 * FairyGUI button binding for denglu_tx. ConstructFromXML caches the child loader zzq_tx as a
 * GLoader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_tx : GButton
	{
		public GLoader m_zzq_tx;
		public const string URL = "ui://let0ocjli3jf18";

		public static SUI_denglu_tx CreateInstance()
		{
			return (SUI_denglu_tx)UIPackage.CreateObject("Z_Denglu", "denglu_tx");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_zzq_tx = (GLoader)GetChild("zzq_tx");
		}
	}
}
