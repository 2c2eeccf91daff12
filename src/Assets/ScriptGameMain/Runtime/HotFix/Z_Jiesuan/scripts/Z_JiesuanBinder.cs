/*
 * Defines the component classes of the Z_Jiesuan package and the binder that registers them. Each
 * class wraps one package item: it holds its URL, offers a CreateInstance factory, and in
 * ConstructFromXML looks up its named children, controllers and transitions once, storing them in
 * typed fields. Z_JiesuanBinder.BindAll maps every URL to its class, and that call must come
 * first, since both the casts in CreateInstance and the casts of nested children rely on FairyGUI
 * building the registered subclass. The panels nest: jiesuan_main holds jiesuan_main_1,
 * jiesuan_main_f holds jiesuan_main_f1, and jiesuan_tongtianta_main holds
 * jiesuan_tongtianta_main_1, which in turn contain the star and jinbi components.
 */
using FairyGUI;
using UnityEngine;
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// A small component with a loader, a text field and transition t0; the main panels embed it as
	/// their jiesuan_jinbi children, three in each of main_1 and main_f1 and one in the tongtianta
	/// panel.
	/// </summary>
	public class SUI_jiesuan_jinbi : GComponent
	{
		public GLoader m_zzq_tb;
		public GTextField m_font_05;
		public Transition m_t0;
		/// <summary>
		/// Must stay identical to the key used for this type in BindAll, otherwise the item is
		/// built as a plain GComponent and the casts to this class throw.
		/// </summary>
		public const string URL = "ui://b7pkx7ftjlqa8";

		public static SUI_jiesuan_jinbi CreateInstance()
		{
			// CreateObject returns a GObject; this cast succeeds only if BindAll already
			// registered this class for the item's URL, otherwise it throws InvalidCastException.
			return (SUI_jiesuan_jinbi)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_jinbi");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call creates all children, controllers and transitions from the package
			// data, so every lookup below depends on it running first.
			base.ConstructFromXML(xml);

			// GetChild returns null when no child has that name, so a renamed child leaves its
			// field null instead of failing here, while a child with the name but a different type
			// makes the cast throw.
			m_zzq_tb = (GLoader)GetChild("zzq_tb");
			m_font_05 = (GTextField)GetChild("font_05");
			m_t0 = GetTransition("t0");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// Outer wrapper holding a graph n1 and the jiesuan_main_1 panel.
	/// </summary>
	public class SUI_jiesuan_main : GComponent
	{
		public GGraph m_n1;
		public SUI_jiesuan_main_1 m_jiesuan_main_1;
		public const string URL = "ui://b7pkx7ftlewt7";

		public static SUI_jiesuan_main CreateInstance()
		{
			return (SUI_jiesuan_main)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChild("n1");
			// The inner panel is created during the base call, so this cast needs
			// SUI_jiesuan_main_1 to be registered before this wrapper is built.
			m_jiesuan_main_1 = (SUI_jiesuan_main_1)GetChild("jiesuan_main_1");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// The main result panel, with four controllers, three star children numbered 0 to 2, three
	/// jinbi children and three LoaderPoint graphs numbered 1 to 3, several buttons and two text
	/// fields, plus OpenPanel and ClosePanel transitions.
	/// </summary>
	public class SUI_jiesuan_main_1 : GComponent
	{
		public Controller m_cstar;
		public Controller m_clword;
		public Controller m_c_share;
		public Controller m_c_teach;
		public GImage m_n0;
		public GImage m_n1;
		/// <summary>
		/// Stars are numbered from 0 but the jinbi and LoaderPoint children from 1, so code that
		/// builds these names from a loop index has to offset one set by one.
		/// </summary>
		public SUI_jiesuan_star m_jiesuan_star_0;
		public SUI_jiesuan_star m_jiesuan_star_1;
		public SUI_jiesuan_star m_jiesuan_star_2;
		public GButton m_ranking_button2_cai;
		public GButton m_ranking_button2_zan;
		public GButton m_jiesuan_button_01;
		public GButton m_jiesuan_button_02;
		public GButton m_jiesuan_button_03;
		public GButton m_share;
		public GComponent m_ranking_ban_paiming_02;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_1;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_2;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_3;
		public GGraph m_LoaderPoint_1;
		public GGraph m_LoaderPoint_2;
		public GGraph m_LoaderPoint_3;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://b7pkx7ftlewt5";

		public static SUI_jiesuan_main_1 CreateInstance()
		{
			return (SUI_jiesuan_main_1)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_main_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// GetController also returns null for a missing name, so a controller renamed in the
			// editor leaves its field null.
			m_cstar = GetController("cstar");
			m_clword = GetController("clword");
			m_c_share = GetController("c_share");
			m_c_teach = GetController("c_teach");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_jiesuan_star_0 = (SUI_jiesuan_star)GetChild("jiesuan_star_0");
			m_jiesuan_star_1 = (SUI_jiesuan_star)GetChild("jiesuan_star_1");
			m_jiesuan_star_2 = (SUI_jiesuan_star)GetChild("jiesuan_star_2");
			m_ranking_button2_cai = (GButton)GetChild("ranking_button2_cai");
			m_ranking_button2_zan = (GButton)GetChild("ranking_button2_zan");
			m_jiesuan_button_01 = (GButton)GetChild("jiesuan_button_01");
			m_jiesuan_button_02 = (GButton)GetChild("jiesuan_button_02");
			m_jiesuan_button_03 = (GButton)GetChild("jiesuan_button_03");
			m_share = (GButton)GetChild("share");
			m_ranking_ban_paiming_02 = (GComponent)GetChild("ranking_ban_paiming_02");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_jiesuan_jinbi_1 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_1");
			m_jiesuan_jinbi_2 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_2");
			m_jiesuan_jinbi_3 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_3");
			m_LoaderPoint_1 = (GGraph)GetChild("LoaderPoint_1");
			m_LoaderPoint_2 = (GGraph)GetChild("LoaderPoint_2");
			m_LoaderPoint_3 = (GGraph)GetChild("LoaderPoint_3");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// Same shape as SUI_jiesuan_main, but its child named jiesuan_main_1 is cast to
	/// SUI_jiesuan_main_f1, so the field name matches the other wrapper while the type differs.
	/// </summary>
	public class SUI_jiesuan_main_f : GComponent
	{
		public GGraph m_n1;
		public SUI_jiesuan_main_f1 m_jiesuan_main_1;
		public const string URL = "ui://b7pkx7ftgrssc";

		public static SUI_jiesuan_main_f CreateInstance()
		{
			return (SUI_jiesuan_main_f)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_main_f");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChild("n1");
			m_jiesuan_main_1 = (SUI_jiesuan_main_f1)GetChild("jiesuan_main_1");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// Same children as SUI_jiesuan_main_1 except that it has no c_teach controller and no
	/// jiesuan_button_03, so shared code must not touch those fields on this type.
	/// </summary>
	public class SUI_jiesuan_main_f1 : GComponent
	{
		public Controller m_cstar;
		public Controller m_clword;
		public Controller m_c_share;
		public GImage m_n0;
		public GImage m_n1;
		public SUI_jiesuan_star m_jiesuan_star_0;
		public SUI_jiesuan_star m_jiesuan_star_1;
		public SUI_jiesuan_star m_jiesuan_star_2;
		public GButton m_ranking_button2_cai;
		public GButton m_ranking_button2_zan;
		public GButton m_jiesuan_button_01;
		public GButton m_jiesuan_button_02;
		public GButton m_share;
		public GComponent m_ranking_ban_paiming_02;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_1;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_2;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_3;
		public GGraph m_LoaderPoint_1;
		public GGraph m_LoaderPoint_2;
		public GGraph m_LoaderPoint_3;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://b7pkx7ftgrssd";

		public static SUI_jiesuan_main_f1 CreateInstance()
		{
			return (SUI_jiesuan_main_f1)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_main_f1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_cstar = GetController("cstar");
			m_clword = GetController("clword");
			m_c_share = GetController("c_share");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_jiesuan_star_0 = (SUI_jiesuan_star)GetChild("jiesuan_star_0");
			m_jiesuan_star_1 = (SUI_jiesuan_star)GetChild("jiesuan_star_1");
			m_jiesuan_star_2 = (SUI_jiesuan_star)GetChild("jiesuan_star_2");
			m_ranking_button2_cai = (GButton)GetChild("ranking_button2_cai");
			m_ranking_button2_zan = (GButton)GetChild("ranking_button2_zan");
			m_jiesuan_button_01 = (GButton)GetChild("jiesuan_button_01");
			m_jiesuan_button_02 = (GButton)GetChild("jiesuan_button_02");
			m_share = (GButton)GetChild("share");
			m_ranking_ban_paiming_02 = (GComponent)GetChild("ranking_ban_paiming_02");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			m_jiesuan_jinbi_1 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_1");
			m_jiesuan_jinbi_2 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_2");
			m_jiesuan_jinbi_3 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_3");
			m_LoaderPoint_1 = (GGraph)GetChild("LoaderPoint_1");
			m_LoaderPoint_2 = (GGraph)GetChild("LoaderPoint_2");
			m_LoaderPoint_3 = (GGraph)GetChild("LoaderPoint_3");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// Two images and transition t0; main_1 and main_f1 each embed three of these.
	/// </summary>
	public class SUI_jiesuan_star : GComponent
	{
		public GImage m_n0;
		public GImage m_n1;
		public Transition m_t0;
		public const string URL = "ui://b7pkx7ftlewt6";

		public static SUI_jiesuan_star CreateInstance()
		{
			return (SUI_jiesuan_star)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_star");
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
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// Outer wrapper holding a graph n1 and the jiesuan_tongtianta_main_1 panel.
	/// </summary>
	public class SUI_jiesuan_tongtianta_main : GComponent
	{
		public GGraph m_n1;
		public SUI_jiesuan_tongtianta_main_1 m_jiesuan_tongtianta_main_1;
		public const string URL = "ui://b7pkx7ftqnweb";

		public static SUI_jiesuan_tongtianta_main CreateInstance()
		{
			return (SUI_jiesuan_tongtianta_main)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_tongtianta_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GGraph)GetChild("n1");
			m_jiesuan_tongtianta_main_1 = (SUI_jiesuan_tongtianta_main_1)GetChild("jiesuan_tongtianta_main_1");
		}
	}
}
namespace Spy.Z_Jiesuan
{
	/// <summary>
	/// A different result layout: it has only the clword controller, no stars or LoaderPoint
	/// graphs, only jinbi_2 from the jinbi set, buttons 03 and 04, and extra images n26, n27 and
	/// text fields font_03 and font_04.
	/// </summary>
	public class SUI_jiesuan_tongtianta_main_1 : GComponent
	{
		public Controller m_clword;
		public GImage m_n0;
		public GImage m_n1;
		public GButton m_ranking_button2_cai;
		public GButton m_ranking_button2_zan;
		public GComponent m_ranking_ban_paiming_02;
		public GTextField m_font_01;
		public GTextField m_font_02;
		public SUI_jiesuan_jinbi m_jiesuan_jinbi_2;
		public GButton m_jiesuan_button_03;
		public GButton m_jiesuan_button_04;
		public GImage m_n27;
		public GImage m_n26;
		public GTextField m_font_03;
		public GTextField m_font_04;
		public Transition m_OpenPanel;
		public Transition m_ClosePanel;
		public const string URL = "ui://b7pkx7ftqnwea";

		public static SUI_jiesuan_tongtianta_main_1 CreateInstance()
		{
			return (SUI_jiesuan_tongtianta_main_1)UIPackage.CreateObject("Z_Jiesuan", "jiesuan_tongtianta_main_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_clword = GetController("clword");
			m_n0 = (GImage)GetChild("n0");
			m_n1 = (GImage)GetChild("n1");
			m_ranking_button2_cai = (GButton)GetChild("ranking_button2_cai");
			m_ranking_button2_zan = (GButton)GetChild("ranking_button2_zan");
			m_ranking_ban_paiming_02 = (GComponent)GetChild("ranking_ban_paiming_02");
			m_font_01 = (GTextField)GetChild("font_01");
			m_font_02 = (GTextField)GetChild("font_02");
			// Only the second jinbi child exists in this layout, so code that walks jinbi_1 to
			// jinbi_3 would find the other two missing here.
			m_jiesuan_jinbi_2 = (SUI_jiesuan_jinbi)GetChild("jiesuan_jinbi_2");
			m_jiesuan_button_03 = (GButton)GetChild("jiesuan_button_03");
			m_jiesuan_button_04 = (GButton)GetChild("jiesuan_button_04");
			m_n27 = (GImage)GetChild("n27");
			m_n26 = (GImage)GetChild("n26");
			m_font_03 = (GTextField)GetChild("font_03");
			m_font_04 = (GTextField)GetChild("font_04");
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}
}
namespace Spy.Z_Jiesuan
{
    /// <summary>
    /// Holds only the static registration step for this package.
    /// </summary>
    public class Z_JiesuanBinder
    {

		/// <summary>
		/// BindAll is static, so this constructor is never needed and does nothing.
		/// </summary>
		public Z_JiesuanBinder()
		{

		}
		/// <summary>
		/// Registers all eight component classes in this file, one URL each, in URL order; the
		/// order is irrelevant because each entry is independent. It must run before any
		/// CreateInstance call or any creation of a panel that nests these types.
		/// </summary>
		public static void BindAll()
        {
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftgrssc",typeof(SUI_jiesuan_main_f));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftgrssd",typeof(SUI_jiesuan_main_f1));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftjlqa8",typeof(SUI_jiesuan_jinbi));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftlewt5",typeof(SUI_jiesuan_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftlewt6",typeof(SUI_jiesuan_star));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftlewt7",typeof(SUI_jiesuan_main));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftqnwea",typeof(SUI_jiesuan_tongtianta_main_1));
			UIObjectFactory.SetPackageItemExtension("ui://b7pkx7ftqnweb",typeof(SUI_jiesuan_tongtianta_main));
        }
    }
}
