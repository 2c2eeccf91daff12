/*
 * Extends GButton and binds its c1 controller and its two images, n0 and n1; a controller name
 * missing from the package leaves m_c1 null.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_Delect : GButton
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n1;
		public const string URL = "ui://rhtwsl3wjsal16";

		public static SUI_Zhizao_Delect CreateInstance()
		{
			return (SUI_Zhizao_Delect)UIPackage.CreateObject("Z_Zhizao", "Zhizao_Delect");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
		}
	}
}
