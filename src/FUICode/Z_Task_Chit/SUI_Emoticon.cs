/*
 * Wraps the Emoticon component of the Z_Task_Chit package. Once FairyGUI builds the component from
 * XML, it keeps a typed reference to its list_biaoqing list child.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace Spy.Z_Task_Chit
{
	public class SUI_Emoticon : GComponent
	{
		public GList m_list_biaoqing;
		public const string URL = "ui://dpmuoivyc0a5";

		public static SUI_Emoticon CreateInstance()
		{
			return (SUI_Emoticon)UIPackage.CreateObject("Z_Task_Chit", "Emoticon");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list_biaoqing = (GList)GetChild("list_biaoqing");
		}
	}
}
