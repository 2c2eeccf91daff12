/*
 * Wraps the Zhizao_main component and binds its two controllers, a background image, three button
 * wrappers, a delete button and three lists. The wrapper casts depend on BindAll having registered
 * each type, and a child created as a different type throws InvalidCastException. The lists are
 * plain GList fields, and the caller fills them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Zhizao
{
	public class SUI_Zhizao_main : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_main_ban_02;
		public SUI_Zhizao_button_01 m_Zhizao_button_01;
		public SUI_Zhizao_button_02 m_Zhizao_button_02;
		public SUI_Zhizao_button_02 m_Zhizao_button_03;
		public SUI_Zhizao_Delect m_Delect;
		public GList m_liat_01;
		public GList m_list_02;
		public GList m_list_03;
		public const string URL = "ui://rhtwsl3wtkguf";

		public static SUI_Zhizao_main CreateInstance()
		{
			return (SUI_Zhizao_main)UIPackage.CreateObject("Z_Zhizao", "Zhizao_main");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_main_ban_02 = (GImage)GetChild("main_ban_02");
			m_Zhizao_button_01 = (SUI_Zhizao_button_01)GetChild("Zhizao_button_01");
			m_Zhizao_button_02 = (SUI_Zhizao_button_02)GetChild("Zhizao_button_02");
			// Zhizao_button_03 is cast to SUI_Zhizao_button_02, not a type of its own, so that
			// child must be created from the item registered to SUI_Zhizao_button_02.
			m_Zhizao_button_03 = (SUI_Zhizao_button_02)GetChild("Zhizao_button_03");
			m_Delect = (SUI_Zhizao_Delect)GetChild("Delect");
			// The field and child name liat_01 must match the package name exactly, because
			// GetChild looks up children by name.
			m_liat_01 = (GList)GetChild("liat_01");
			m_list_02 = (GList)GetChild("list_02");
			m_list_03 = (GList)GetChild("list_03");
		}
	}
}
