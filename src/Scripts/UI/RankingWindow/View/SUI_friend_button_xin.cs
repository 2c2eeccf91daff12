/*
 * Gives typed access to the friend_button_xin button. Its fields stay null until ConstructFromXML
 * finds the controller named button and images n1 and n2 among the children the base call built.
 */
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using UnityEngine;

namespace Spy.Z_Ranking
{
	public class SUI_friend_button_xin : GButton
	{
		public Controller m_button;
		public GImage m_n1;
		public GImage m_n2;
		public const string URL = "ui://22m39x7kfm3y1s";

		public SUI_friend_button_xin()
		{
		}

		public static SUI_friend_button_xin CreateInstance()
		{
			// A null result passes through the cast as null; an object of another type makes it
			// throw.
			return (SUI_friend_button_xin)UIPackage.CreateObject("Z_Ranking", "friend_button_xin");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetController("button");
			m_n1 = (GImage)GetChild("n1");
			m_n2 = (GImage)GetChild("n2");
		}
	}
}
