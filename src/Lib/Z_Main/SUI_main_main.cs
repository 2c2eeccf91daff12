/*
 * Typed wrapper for main_main, the top-level Z_Main screen. After base construction builds it from
 * package XML, ConstructFromXML caches eight controllers, its child widgets and five transitions
 * in public fields for the calling code to drive. Several children are typed to other Z_Main
 * wrappers (the back, email and set buttons, the heart, tihuanxx and two SUI_AnimComponent
 * instances), so each of those types must already be registered in Z_MainBinder.BindAll, or their
 * casts throw. The other children stay as plain GComponent, GList, GImage or GLoader.
 */
namespace Spy.Z_Main
{
	public class SUI_main_main : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c_1;
		public FairyGUI.Controller m_c_2;
		public FairyGUI.Controller m_c_3;
		public FairyGUI.Controller m_c_4;
		public FairyGUI.Controller m_c_5;
		public FairyGUI.Controller m_c_6;
		public FairyGUI.Controller m_c_d;
		public FairyGUI.Controller m_c_p;
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_main_ban_02;
		public Spy.Z_Main.SUI_main_button_back m_main_button_back;
		public Spy.Z_Main.SUI_main_button_email m_main_button_email;
		public Spy.Z_Main.SUI_main_button_set m_main_button_set;
		public Spy.Z_Main.SUI_main_heart m_main_heart;
		/// <summary>
		/// These panels are cast only to GComponent, so the cast holds whatever class, if any, is
		/// bound to their items.
		/// </summary>
		public FairyGUI.GComponent m_player_main;
		public FairyGUI.GComponent m_ranking_ban_main;
		public FairyGUI.GComponent m_friend_ban_main;
		public Spy.Z_Main.SUI_main_tihuanxx m_main_tihuanxx;
		public FairyGUI.GComponent m_Task_main;
		public FairyGUI.GComponent m_huodong_main;
		public Spy.Z_Main.SUI_AnimComponent m_AnimOut;
		public Spy.Z_Main.SUI_AnimComponent m_AnimIn;
		public FairyGUI.GList m_list_01;
		public FairyGUI.GLoader m_arrow_1;
		public FairyGUI.GLoader m_arrow_2;
		public FairyGUI.Transition m_t_Out_Right;
		public FairyGUI.Transition m_t_Out_Left;
		public FairyGUI.Transition m_t_In_Right;
		public FairyGUI.Transition m_t_In_Left;
		public FairyGUI.Transition m_t_arrow;
		public const string URL = "ui://z5w1hlj1hb0mf";

		public SUI_main_main()
		{
		}

		public static SUI_main_main CreateInstance()
		{
			return (SUI_main_main)(FairyGUI.UIPackage.CreateObject("Z_Main", "main_main"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are looked up by their names in the component's XML; the order of the
			// lookups carries no dependency, and only the base call must come first.
			m_c_1 = GetController("c_1");
			m_c_2 = GetController("c_2");
			m_c_3 = GetController("c_3");
			m_c_4 = GetController("c_4");
			m_c_5 = GetController("c_5");
			m_c_6 = GetController("c_6");
			m_c_d = GetController("c_d");
			m_c_p = GetController("c_p");
			m_n0 = (FairyGUI.GImage)(GetChild("n0"));
			m_main_ban_02 = (FairyGUI.GImage)(GetChild("main_ban_02"));
			m_main_button_back = (Spy.Z_Main.SUI_main_button_back)(GetChild("main_button_back"));
			m_main_button_email = (Spy.Z_Main.SUI_main_button_email)(GetChild("main_button_email"));
			m_main_button_set = (Spy.Z_Main.SUI_main_button_set)(GetChild("main_button_set"));
			m_main_heart = (Spy.Z_Main.SUI_main_heart)(GetChild("main_heart"));
			m_player_main = (FairyGUI.GComponent)(GetChild("player_main"));
			m_ranking_ban_main = (FairyGUI.GComponent)(GetChild("ranking_ban_main"));
			m_friend_ban_main = (FairyGUI.GComponent)(GetChild("friend_ban_main"));
			m_main_tihuanxx = (Spy.Z_Main.SUI_main_tihuanxx)(GetChild("main_tihuanxx"));
			m_Task_main = (FairyGUI.GComponent)(GetChild("Task_main"));
			m_huodong_main = (FairyGUI.GComponent)(GetChild("huodong_main"));
			// AnimOut and AnimIn share one wrapper type and differ only by child name.
			m_AnimOut = (Spy.Z_Main.SUI_AnimComponent)(GetChild("AnimOut"));
			m_AnimIn = (Spy.Z_Main.SUI_AnimComponent)(GetChild("AnimIn"));
			m_list_01 = (FairyGUI.GList)(GetChild("list_01"));
			m_arrow_1 = (FairyGUI.GLoader)(GetChild("arrow_1"));
			m_arrow_2 = (FairyGUI.GLoader)(GetChild("arrow_2"));
			// Transitions are fetched by name and are not started here; callers play them.
			m_t_Out_Right = GetTransition("t_Out_Right");
			m_t_Out_Left = GetTransition("t_Out_Left");
			m_t_In_Right = GetTransition("t_In_Right");
			m_t_In_Left = GetTransition("t_In_Left");
			m_t_arrow = GetTransition("t_arrow");
		}
	}
}
