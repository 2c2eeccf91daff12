/*
 * Wraps Ttt_main_gk_01, a component holding sixteen SUI_Ttt_main_door children named
 * Ttt_main_door_01 through Ttt_main_door_16. ConstructFromXML calls the base build first, then
 * caches each door in its own field. The doors are separate fields rather than a collection, so
 * code that walks all of them must name each one.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Ttt
{
	public class SUI_Ttt_main_gk_01 : GComponent
	{
		/// <summary>
		/// Each field matches the child of the same name. Renaming a child in the package leaves
		/// its field null, with no error at construction time.
		/// </summary>
		public SUI_Ttt_main_door m_Ttt_main_door_01;
		public SUI_Ttt_main_door m_Ttt_main_door_02;
		public SUI_Ttt_main_door m_Ttt_main_door_03;
		public SUI_Ttt_main_door m_Ttt_main_door_04;
		public SUI_Ttt_main_door m_Ttt_main_door_05;
		public SUI_Ttt_main_door m_Ttt_main_door_06;
		public SUI_Ttt_main_door m_Ttt_main_door_07;
		public SUI_Ttt_main_door m_Ttt_main_door_08;
		public SUI_Ttt_main_door m_Ttt_main_door_09;
		public SUI_Ttt_main_door m_Ttt_main_door_10;
		public SUI_Ttt_main_door m_Ttt_main_door_11;
		public SUI_Ttt_main_door m_Ttt_main_door_12;
		public SUI_Ttt_main_door m_Ttt_main_door_13;
		public SUI_Ttt_main_door m_Ttt_main_door_14;
		public SUI_Ttt_main_door m_Ttt_main_door_15;
		public SUI_Ttt_main_door m_Ttt_main_door_16;
		public const string URL = "ui://w3tq8hbnm4";

		public static SUI_Ttt_main_gk_01 CreateInstance()
		{
			return (SUI_Ttt_main_gk_01)UIPackage.CreateObject("Z_Ttt", "Ttt_main_gk_01");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Every cast to SUI_Ttt_main_door is valid only after Z_TttBinder.BindAll has
			// registered that URL. Otherwise the child is built as a plain GComponent and the cast
			// throws InvalidCastException.
			base.ConstructFromXML(xml);

			m_Ttt_main_door_01 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_01");
			m_Ttt_main_door_02 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_02");
			m_Ttt_main_door_03 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_03");
			m_Ttt_main_door_04 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_04");
			m_Ttt_main_door_05 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_05");
			m_Ttt_main_door_06 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_06");
			m_Ttt_main_door_07 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_07");
			m_Ttt_main_door_08 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_08");
			m_Ttt_main_door_09 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_09");
			m_Ttt_main_door_10 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_10");
			m_Ttt_main_door_11 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_11");
			m_Ttt_main_door_12 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_12");
			m_Ttt_main_door_13 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_13");
			m_Ttt_main_door_14 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_14");
			m_Ttt_main_door_15 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_15");
			m_Ttt_main_door_16 = (SUI_Ttt_main_door)GetChild("Ttt_main_door_16");
		}
	}
}
