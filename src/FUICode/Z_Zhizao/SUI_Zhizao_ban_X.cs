/*
 * Extends GButton and binds its one child, Image, to m_Image once the base class has built the
 * button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_ban_X : GButton
	{
		public GImage m_Image;
		public const string URL = "ui://rhtwsl3wjsal13";

		public static SUI_Zhizao_ban_X CreateInstance()
		{
			return (SUI_Zhizao_ban_X)UIPackage.CreateObject("Z_Zhizao", "Zhizao_ban_X");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_Image = (GImage)GetChild("Image");
		}
	}
}
