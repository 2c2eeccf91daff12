/*
 * Component for item Danmaku_Text that wraps a single text field, typed as GRichTextField so
 * callers can set text containing rich-text markup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace Spy.Z_Main {
	public class SUI_Danmaku_Text : GComponent {
		public GRichTextField m_text;
		public const string URL = "ui://z5w1hlj1f2lz2i";

		public static SUI_Danmaku_Text CreateInstance() {
			return (SUI_Danmaku_Text)UIPackage.CreateObject("Z_Main", "Danmaku_Text");
		}

		override public void ConstructFromXML(XML xml) {
			base.ConstructFromXML(xml);

			m_text = (GRichTextField)GetChild("text");
		}
	}
}
