/*
 * Wraps the Sousuo_xiala_all component and binds its n0 child as a SUI_ComboBox1, which BindAll
 * registers under its own URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Sousuo_xiala_all : GComponent
	{
		public SUI_ComboBox1 m_n0;
		public const string URL = "ui://rhtwsl3wg5tdx";

		public static SUI_Sousuo_xiala_all CreateInstance()
		{
			return (SUI_Sousuo_xiala_all)UIPackage.CreateObject("Z_Zhizao", "Sousuo_xiala_all");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (SUI_ComboBox1)GetChild("n0");
		}
	}
}
