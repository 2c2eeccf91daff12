/*
 * FairyGUI button binding for denglu_flag. ConstructFromXML caches the child loader zzq_flag as a
 * GLoader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Denglu
{
	public class SUI_denglu_flag : GButton
	{
		public GLoader m_zzq_flag;
		public const string URL = "ui://let0ocjlk8t81e";

		public static SUI_denglu_flag CreateInstance()
		{
			return (SUI_denglu_flag)UIPackage.CreateObject("Z_Denglu", "denglu_flag");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_zzq_flag = (GLoader)GetChild("zzq_flag");
		}
	}
}
