/*
 * Defines the component classes of the Z_Loading package. Each class wraps one package item,
 * exposes its URL and a CreateInstance factory, and in ConstructFromXML caches its named children,
 * controllers and transitions in typed fields. The casts in CreateInstance and the casts of nested
 * children succeed only once each class has been registered with UIObjectFactory for its URL;
 * otherwise FairyGUI builds the base type and the cast throws. SUI_BLoading_main nests
 * SUI_loading_quan_01 and SUI_SLoading_main nests SUI_loading_quan_02, so those inner classes must
 * be registered before their parents are created.
 */
using FairyGUI;
using UnityEngine;
namespace Spy.Z_Loading
{
	/// <summary>
	/// Shares controller c1, images n0 and n2 to n9 (there is no n1), NullButton and transition t0
	/// with SUI_NullBg, and adds the font_01 and tipsText text fields and the nested
	/// loading_quan_01 component.
	/// </summary>
	public class SUI_BLoading_main : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GTextField m_font_01;
		public GImage m_n2;
		public GImage m_n3;
		public GImage m_n4;
		public GImage m_n5;
		public GImage m_n6;
		public GImage m_n7;
		public GImage m_n8;
		public GImage m_n9;
		public SUI_loading_quan_01 m_loading_quan_01;
		public GComponent m_NullButton;
		public GTextField m_tipsText;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbyrxri";

		public static SUI_BLoading_main CreateInstance()
		{
			return (SUI_BLoading_main)UIPackage.CreateObject("Z_Loading", "BLoading_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call creates the children first; GetChild returns null for a missing name,
			// so a renamed child leaves its field null, while a same-named child of another type
			// makes the cast throw.
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_font_01 = (GTextField)GetChild("font_01");
			m_n2 = (GImage)GetChild("n2");
			m_n3 = (GImage)GetChild("n3");
			m_n4 = (GImage)GetChild("n4");
			m_n5 = (GImage)GetChild("n5");
			m_n6 = (GImage)GetChild("n6");
			m_n7 = (GImage)GetChild("n7");
			m_n8 = (GImage)GetChild("n8");
			m_n9 = (GImage)GetChild("n9");
			// The nested component is built during the base call, so this cast needs
			// SUI_loading_quan_01 registered before this panel is created.
			m_loading_quan_01 = (SUI_loading_quan_01)GetChild("loading_quan_01");
			m_NullButton = (GComponent)GetChild("NullButton");
			m_tipsText = (GTextField)GetChild("tipsText");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Loading
{
	/// <summary>
	/// Derives from GButton rather than GComponent, so on top of its bg, mid and loading_tb
	/// children it keeps the button behaviour of the item it wraps.
	/// </summary>
	public class SUI_DownLoading : GButton
	{
		public GGraph m_bg;
		public GGraph m_mid;
		public GImage m_loading_tb;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbl0xi2";

		public static SUI_DownLoading CreateInstance()
		{
			return (SUI_DownLoading)UIPackage.CreateObject("Z_Loading", "DownLoading");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GGraph)GetChild("bg");
			m_mid = (GGraph)GetChild("mid");
			m_loading_tb = (GImage)GetChild("loading_tb");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Loading
{
	/// <summary>
	/// Same controller, images, NullButton and transition as SUI_BLoading_main, but without the
	/// text fields or the nested loading component.
	/// </summary>
	public class SUI_NullBg : GComponent
	{
		public Controller m_c1;
		public GImage m_n0;
		public GImage m_n2;
		public GImage m_n3;
		public GImage m_n4;
		public GImage m_n5;
		public GImage m_n6;
		public GImage m_n7;
		public GImage m_n8;
		public GImage m_n9;
		public GComponent m_NullButton;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbhvpup";

		public static SUI_NullBg CreateInstance()
		{
			return (SUI_NullBg)UIPackage.CreateObject("Z_Loading", "NullBg");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetController("c1");
			m_n0 = (GImage)GetChild("n0");
			m_n2 = (GImage)GetChild("n2");
			m_n3 = (GImage)GetChild("n3");
			m_n4 = (GImage)GetChild("n4");
			m_n5 = (GImage)GetChild("n5");
			m_n6 = (GImage)GetChild("n6");
			m_n7 = (GImage)GetChild("n7");
			m_n8 = (GImage)GetChild("n8");
			m_n9 = (GImage)GetChild("n9");
			m_NullButton = (GComponent)GetChild("NullButton");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Loading
{
	public class SUI_SLoading_main : GComponent
	{
		public GGraph m_bg;
		/// <summary>
		/// The field is named after the child n2 rather than after its type; the cast needs
		/// SUI_loading_quan_02 registered before this panel is built.
		/// </summary>
		public SUI_loading_quan_02 m_n2;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbl0xi3";

		public static SUI_SLoading_main CreateInstance()
		{
			return (SUI_SLoading_main)UIPackage.CreateObject("Z_Loading", "SLoading_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_bg = (GGraph)GetChild("bg");
			m_n2 = (SUI_loading_quan_02)GetChild("n2");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Loading
{
	/// <summary>
	/// Wraps a single movie clip child and caches no controllers or transitions.
	/// </summary>
	public class SUI_loading_main : GComponent
	{
		public GMovieClip m_loading;
		public const string URL = "ui://gzqzuyrbfrcu6";

		public static SUI_loading_main CreateInstance()
		{
			return (SUI_loading_main)UIPackage.CreateObject("Z_Loading", "loading_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_loading = (GMovieClip)GetChild("loading");
		}
	}
}
namespace Spy.Z_Loading
{
	/// <summary>
	/// An image, a text field and transition t0; SUI_BLoading_main embeds it as loading_quan_01.
	/// </summary>
	public class SUI_loading_quan_01 : GComponent
	{
		public GImage m_n0;
		public GTextField m_font_01;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbyrxrm";

		public static SUI_loading_quan_01 CreateInstance()
		{
			return (SUI_loading_quan_01)UIPackage.CreateObject("Z_Loading", "loading_quan_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_font_01 = (GTextField)GetChild("font_01");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Loading
{
	/// <summary>
	/// Two images and transition t0; SUI_SLoading_main embeds it under the child name n2.
	/// </summary>
	public class SUI_loading_quan_02 : GComponent
	{
		public GImage m_n0;
		public GImage m_n1;
		public Transition m_t0;
		public const string URL = "ui://gzqzuyrbyrxrn";

		public static SUI_loading_quan_02 CreateInstance()
		{
			return (SUI_loading_quan_02)UIPackage.CreateObject("Z_Loading", "loading_quan_02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_t0 = GetTransition("t0");
		}
	}
}
