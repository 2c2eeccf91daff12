/*
 * Component for item Zhizao_button holding controller c1 and four buttons of custom classes: three
 * from the Zhizao_button family and one main_button_wanjia. Each cast needs that child to be
 * created as its named SUI class, or it throws InvalidCastException.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Zhizao_button : GComponent {
		public Controller m_c1;
		public SUI_Zhizao_button_gkss m_Zhizao_button_gkss;
		public SUI_Zhizao_button_shop m_Zhizao_button_shop;
		public SUI_main_button_wanjia m_main_button_wanjia;
		public SUI_Zhizao_button_gkzz m_Zhizao_button_gkzz;
		public const string URL = "ui://z5w1hlj1tkgu1e";

		public static SUI_Zhizao_button CreateInstance() {
			return (SUI_Zhizao_button)UIPackage.CreateObject("Z_Main", "Zhizao_button");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_Zhizao_button_gkss = (SUI_Zhizao_button_gkss)GetChild("Zhizao_button_gkss");
			m_Zhizao_button_shop = (SUI_Zhizao_button_shop)GetChild("Zhizao_button_shop");
			m_main_button_wanjia = (SUI_main_button_wanjia)GetChild("main_button_wanjia");
			m_Zhizao_button_gkzz = (SUI_Zhizao_button_gkzz)GetChild("Zhizao_button_gkzz");
		}
	}
}
