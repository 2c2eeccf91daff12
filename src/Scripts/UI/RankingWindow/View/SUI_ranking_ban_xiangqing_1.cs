/*
 * Gives typed access to ranking_ban_xiangqing_1: three images, text fields font_01 to font_18,
 * list list_01, a SUI_friend_button_close01 button, and the transitions OpenPanel and ClosePanel.
 * ConstructFromXML resolves each by name after the base has built the children, so every field is
 * null until it runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_ranking_ban_xiangqing_1 : GComponent
	{
		public GImage m_n1;
		public GImage m_n2;
		public GImage m_n7;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public GTextField m_font_05;
		public GTextField m_font_06;
		public GTextField m_font_07;
		public GTextField m_font_08;
		public GTextField m_font_09;
		public GTextField m_font_10;
		public GList m_list_01;
		/// <summary>
		/// Throws InvalidCastException if the child named friend_button_close01 is created as
		/// another type.
		/// </summary>
		public SUI_friend_button_close01 m_friend_button_close01;
		public GTextField m_font_11;
		public GTextField m_font_12;
		public GTextField m_font_13;
		public GTextField m_font_14;
		public GTextField m_font_15;
		public GTextField m_font_16;
		public GTextField m_font_17;
		public GTextField m_font_18;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://22m39x7kxkku2q";

		public SUI_ranking_ban_xiangqing_1()
		{
		}

		public static SUI_ranking_ban_xiangqing_1 CreateInstance()
		{
			return (SUI_ranking_ban_xiangqing_1)UIPackage.CreateObject("Z_Ranking", "ranking_ban_xiangqing_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
			m_n7 = (GImage)GetChild("n7");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_font_05 = (GTextField)GetChild("font_05");
			m_font_06 = (GTextField)GetChild("font_06");
			m_font_07 = (GTextField)GetChild("font_07");
			m_font_08 = (GTextField)GetChild("font_08");
			m_font_09 = (GTextField)GetChild("font_09");
			m_font_10 = (GTextField)GetChild("font_10");
			m_list_01 = (GList)GetChild("list_01");
			m_friend_button_close01 = (SUI_friend_button_close01)GetChild("friend_button_close01");
			// font_11 to font_18 are bound after the list and the close button; lookups go by
			// name, so this order has no effect.
			m_font_11 = (GTextField)GetChild("font_11");
			m_font_12 = (GTextField)GetChild("font_12");
			m_font_13 = (GTextField)GetChild("font_13");
			m_font_14 = (GTextField)GetChild("font_14");
			m_font_15 = (GTextField)GetChild("font_15");
			m_font_16 = (GTextField)GetChild("font_16");
			m_font_17 = (GTextField)GetChild("font_17");
			m_font_18 = (GTextField)GetChild("font_18");
			// The two transitions are separate objects, each started with its own Play call, and
			// each is null if the package lacks it.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
