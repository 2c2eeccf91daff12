/*
 * Wraps the Jiaoxue_main_01 component and binds its c1 controller, every named child and the t0
 * and t1 transitions to typed fields. CreateInstance asks UIPackage for the item, and FairyGUI
 * calls ConstructFromXML after the children exist, so these fields stay null until that call has
 * run. Several children use other wrapper types from this namespace, and those children must be
 * created as those types.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Jiaoxue
{
	public class SUI_Jiaoxue_main_01 : GComponent
	{
		public Controller m_c1;
		public GImage m_n11;
		public GImage m_n1;
		public GTextField m_font_01;
		public SUI_Jiaoxue_zhiwen m_Jiaoxue_zhiwen;
		public GImage m_n6;
		public SUI_youjian m_youjian;
		public SUI_shou m_shou;
		public SUI_Jiaoxue_dhk m_Jiaoxue_dhk;
		public SUI_Jiaoxue_dhk_main m_teach;
		public SUI_shou m_hand;
		public GTextField m_mailtext;
		public GTextField m_font_prompt;
		public GGraph m_graph_touch;
		public Transition m_t0;
		public Transition m_t1;
		public const string URL = "ui://27eydk0eqnwef";

		/// <summary>
		/// The cast succeeds only if this item's URL is registered to SUI_Jiaoxue_main_01 with
		/// UIObjectFactory; otherwise FairyGUI builds a plain component and the cast throws.
		/// </summary>
		public static SUI_Jiaoxue_main_01 CreateInstance()
		{
			return (SUI_Jiaoxue_main_01)UIPackage.CreateObject("Z_Jiaoxue", "Jiaoxue_main_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n11 = (GImage)GetChild("n11");
			m_n1 = (GImage)GetChild("n1");
			m_font_01 = (GTextField)GetChild("font_01");
			m_Jiaoxue_zhiwen = (SUI_Jiaoxue_zhiwen)GetChild("Jiaoxue_zhiwen");
			m_n6 = (GImage)GetChild("n6");
			m_youjian = (SUI_youjian)GetChild("youjian");
			m_shou = (SUI_shou)GetChild("shou");
			m_Jiaoxue_dhk = (SUI_Jiaoxue_dhk)GetChild("Jiaoxue_dhk");
			m_teach = (SUI_Jiaoxue_dhk_main)GetChild("teach");
			// hand is cast to SUI_shou, the same wrapper type as shou, so that child must also be
			// created as SUI_shou.
			m_hand = (SUI_shou)GetChild("hand");
			m_mailtext = (GTextField)GetChild("mailtext");
			m_font_prompt = (GTextField)GetChild("font_prompt");
			m_graph_touch = (GGraph)GetChild("graph_touch");
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
		}
	}
}
