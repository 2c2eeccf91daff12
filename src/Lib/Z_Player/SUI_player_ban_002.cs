/*
 * Typed wrapper for player_ban_002 in Z_Player: a panel with one controller c1, an image n0, a
 * SUI_ranking_button2_tianjia child, two loaders zzq_tx and zzq_flag, two plain GButtons and
 * sixteen text fields. ConstructFromXML looks each one up by name after base construction and
 * stores it for the calling code to fill.
 */
namespace Spy.Z_Player
{
	public class SUI_player_ban_002 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n0;
		public Spy.Z_Player.SUI_ranking_button2_tianjia m_ranking_button2_tianjia;
		/// <summary>
		/// The loaders are only referenced here; no url is assigned to them in this class.
		/// </summary>
		public FairyGUI.GLoader m_zzq_tx;
		public FairyGUI.GLoader m_zzq_flag;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_04;
		public FairyGUI.GTextField m_font_05;
		public FairyGUI.GTextField m_font_06;
		public FairyGUI.GTextField m_font_07;
		public FairyGUI.GTextField m_font_08;
		public FairyGUI.GTextField m_font_09;
		public FairyGUI.GTextField m_font_10;
		public FairyGUI.GTextField m_font_11;
		public FairyGUI.GTextField m_font_12;
		public FairyGUI.GTextField m_font_13;
		public FairyGUI.GButton m_friend_button_tianjia;
		public FairyGUI.GButton m_friend_button_yichu;
		public FairyGUI.GTextField m_font_14;
		public FairyGUI.GTextField m_font_15;
		public FairyGUI.GTextField m_font_16;
		public FairyGUI.GTextField m_font_17;
		public FairyGUI.GTextField m_font_18;
		public const string URL = "ui://z97dadw37xnnn";

		public SUI_player_ban_002()
		{
		}

		public static SUI_player_ban_002 CreateInstance()
		{
			return (SUI_player_ban_002)(FairyGUI.UIPackage.CreateObject("Z_Player", "player_ban_002"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (FairyGUI.GImage)(GetChild("n0"));
			// This cast needs SUI_ranking_button2_tianjia bound to its URL first, or it throws.
			m_ranking_button2_tianjia = (Spy.Z_Player.SUI_ranking_button2_tianjia)(GetChild("ranking_button2_tianjia"));
			m_zzq_tx = (FairyGUI.GLoader)(GetChild("zzq_tx"));
			m_zzq_flag = (FairyGUI.GLoader)(GetChild("zzq_flag"));
			// The text field names skip font_02 and font_03; only the names listed here are
			// fetched, so any other text in the XML is not reachable through a field.
			m_font_01 = (FairyGUI.GTextField)(GetChild("font_01"));
			m_font_04 = (FairyGUI.GTextField)(GetChild("font_04"));
			m_font_05 = (FairyGUI.GTextField)(GetChild("font_05"));
			m_font_06 = (FairyGUI.GTextField)(GetChild("font_06"));
			m_font_07 = (FairyGUI.GTextField)(GetChild("font_07"));
			m_font_08 = (FairyGUI.GTextField)(GetChild("font_08"));
			m_font_09 = (FairyGUI.GTextField)(GetChild("font_09"));
			m_font_10 = (FairyGUI.GTextField)(GetChild("font_10"));
			m_font_11 = (FairyGUI.GTextField)(GetChild("font_11"));
			m_font_12 = (FairyGUI.GTextField)(GetChild("font_12"));
			m_font_13 = (FairyGUI.GTextField)(GetChild("font_13"));
			// The two friend buttons are cast to plain GButton and need no class binding, unlike
			// ranking_button2_tianjia above.
			m_friend_button_tianjia = (FairyGUI.GButton)(GetChild("friend_button_tianjia"));
			m_friend_button_yichu = (FairyGUI.GButton)(GetChild("friend_button_yichu"));
			m_font_14 = (FairyGUI.GTextField)(GetChild("font_14"));
			m_font_15 = (FairyGUI.GTextField)(GetChild("font_15"));
			m_font_16 = (FairyGUI.GTextField)(GetChild("font_16"));
			m_font_17 = (FairyGUI.GTextField)(GetChild("font_17"));
			m_font_18 = (FairyGUI.GTextField)(GetChild("font_18"));
		}
	}
}
