/*
 * Typed bindings for components of the FairyGUI package Z_Ranking, following one pattern: a URL
 * constant, a CreateInstance factory, and a ConstructFromXML override filling public fields from
 * named children, controllers and transitions. The types nest: SUI_friend_ban_all holds
 * SUI_friend_ban_01 and SUI_friend_ban_023, which in turn holds SUI_friend_ban_02 and
 * SUI_friend_ban_03. Likewise SUI_friend_ban_main_01 wraps SUI_friend_ban_main_01_1, which wraps
 * SUI_friend_ban_04. Building an outer type builds its inner ones during the same call, so every
 * nested class must be registered as an extension before the outer one is created, or its typed
 * cast throws.
 */
namespace Spy.Z_Ranking
{
	/// <summary>
	/// Holds an image and a SUI_ranking_ban_paiming_all child; one CreateInstance call on this type
	/// brings up that child as well.
	/// </summary>
	public class SUI_Z_gkzz_main: FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public SUI_ranking_ban_paiming_all m_ranking_ban_paiming_all;
		public const string URL = "ui://22m39x7ktkgu30";

		public static SUI_Z_gkzz_main CreateInstance()
		{
			// Built from the Z_Ranking package by resource name; the cast succeeds only if URL was
			// registered for this class first.
			return (SUI_Z_gkzz_main)FairyGUI.UIPackage.CreateObject("Z_Ranking","Z_gkzz_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_ranking_ban_paiming_all = (SUI_ranking_ban_paiming_all)GetChild("ranking_ban_paiming_all");
		}
	}

	/// <summary>
	/// A GButton rather than a plain component, holding an image, three text fields, a generic
	/// GButton and two typed buttons.
	/// </summary>
	public class SUI_friend_ban_01: FairyGUI.GButton
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GTextField m_font_03;
		public FairyGUI.GButton m_Button;
		public SUI_ranking_button2_zan m_ranking_button2_zan;
		public SUI_ranking_button2_fenxiang m_ranking_button2_fenxiang;
		public const string URL = "ui://22m39x7kzrgd3d";

		public static SUI_friend_ban_01 CreateInstance()
		{
			return (SUI_friend_ban_01)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			m_font_03 = (FairyGUI.GTextField)GetChild("font_03");
			// The child named Button is cast to the base GButton, so it needs no extension of its
			// own, unlike the two typed buttons below.
			m_Button = (FairyGUI.GButton)GetChild("Button");
			m_ranking_button2_zan = (SUI_ranking_button2_zan)GetChild("ranking_button2_zan");
			m_ranking_button2_fenxiang = (SUI_ranking_button2_fenxiang)GetChild("ranking_button2_fenxiang");
		}
	}

	/// <summary>
	/// Combines a list, a text input, a typed button and a SUI_ranking_ban_06 child stored under
	/// the generic name n10, plus transition t0.
	/// </summary>
	public class SUI_friend_ban_02: FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n8;
		public SUI_ranking_button2_liuyan m_ranking_button2_liuyan;
		public FairyGUI.GList m_list_01;
		public FairyGUI.GTextInput m_font_06;
		public SUI_ranking_ban_06 m_n10;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://22m39x7kfm3y26";

		public static SUI_friend_ban_02 CreateInstance()
		{
			return (SUI_friend_ban_02)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n8 = (FairyGUI.GImage)GetChild("n8");
			m_ranking_button2_liuyan = (SUI_ranking_button2_liuyan)GetChild("ranking_button2_liuyan");
			m_list_01 = (FairyGUI.GList)GetChild("list_01");
			// font_06 is read as a GTextInput, the editable text type, where most classes here use
			// GTextField for the same kind of name.
			m_font_06 = (FairyGUI.GTextInput)GetChild("font_06");
			// The name n10 gives no type hint; the cast shows this child must be built as
			// SUI_ranking_ban_06.
			m_n10 = (SUI_ranking_ban_06)GetChild("n10");
			// Looked up once here so callers can play the transition without searching by name
			// again.
			m_t0 = GetTransition("t0");
		}
	}

	/// <summary>
	/// Pairs SUI_friend_ban_02 and SUI_friend_ban_03 under controller c1 and transitions t0 and t1,
	/// with a GGraph named refer alongside.
	/// </summary>
	public class SUI_friend_ban_023: FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GGraph m_refer;
		public SUI_friend_ban_02 m_friend_ban_02;
		public SUI_friend_ban_03 m_friend_ban_03;
		public FairyGUI.Transition m_t0;
		public FairyGUI.Transition m_t1;
		public const string URL = "ui://22m39x7kfm3y27";

		public static SUI_friend_ban_023 CreateInstance()
		{
			return (SUI_friend_ban_023)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_023");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_refer = (FairyGUI.GGraph)GetChild("refer");
			// Both children must come out as their typed classes, so their extensions are needed
			// before this component, or SUI_friend_ban_all around it, is created.
			m_friend_ban_02 = (SUI_friend_ban_02)GetChild("friend_ban_02");
			m_friend_ban_03 = (SUI_friend_ban_03)GetChild("friend_ban_03");
			m_t0 = GetTransition("t0");
			m_t1 = GetTransition("t1");
		}
	}

	/// <summary>
	/// A GButton holding three typed buttons, an image and its own transition t0; it is one of the
	/// two panels held by SUI_friend_ban_023.
	/// </summary>
	public class SUI_friend_ban_03: FairyGUI.GButton
	{
		public FairyGUI.GImage m_n14;
		public SUI_ranking_button2_xiangqing m_ranking_button2_xiangqing;
		public SUI_ranking_button2_tiaozhan m_ranking_button2_tiaozhan;
		public SUI_ranking_button2_shoucang m_ranking_button2_shoucang;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://22m39x7kfm3y25";

		public static SUI_friend_ban_03 CreateInstance()
		{
			return (SUI_friend_ban_03)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_03");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n14 = (FairyGUI.GImage)GetChild("n14");
			m_ranking_button2_xiangqing = (SUI_ranking_button2_xiangqing)GetChild("ranking_button2_xiangqing");
			m_ranking_button2_tiaozhan = (SUI_ranking_button2_tiaozhan)GetChild("ranking_button2_tiaozhan");
			m_ranking_button2_shoucang = (SUI_ranking_button2_shoucang)GetChild("ranking_button2_shoucang");
			m_t0 = GetTransition("t0");
		}
	}

	/// <summary>
	/// Holds an image and two GGraph shapes; SUI_friend_ban_main_01_1 uses it as its bg child.
	/// </summary>
	public class SUI_friend_ban_04: FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GGraph m_n1;
		public FairyGUI.GGraph m_n2;
		public const string URL = "ui://22m39x7kdzbu3p";

		public static SUI_friend_ban_04 CreateInstance()
		{
			return (SUI_friend_ban_04)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_04");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_n1 = (FairyGUI.GGraph)GetChild("n1");
			m_n2 = (FairyGUI.GGraph)GetChild("n2");
		}
	}

	/// <summary>
	/// Adds a GGraph named refer next to its two typed children.
	/// </summary>
	public class SUI_friend_ban_all: FairyGUI.GComponent
	{
		public FairyGUI.GGraph m_refer;
		public SUI_friend_ban_01 m_friend_ban_01;
		public SUI_friend_ban_023 m_friend_ban_023;
		public const string URL = "ui://22m39x7kb3s23h";

		public static SUI_friend_ban_all CreateInstance()
		{
			return (SUI_friend_ban_all)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_all");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_refer = (FairyGUI.GGraph)GetChild("refer");
			m_friend_ban_01 = (SUI_friend_ban_01)GetChild("friend_ban_01");
			// For example, SUI_friend_ban_all.CreateInstance() builds friend_ban_all; its child
			// friend_ban_023 is constructed during that build, with its own ConstructFromXML
			// filling m_friend_ban_02 and m_friend_ban_03, and only then does this line store it.
			m_friend_ban_023 = (SUI_friend_ban_023)GetChild("friend_ban_023");
		}
	}

	/// <summary>
	/// Holds controller c1, an image, three typed buttons, a SUI_friend_ban_sousuo panel and two
	/// separate lists.
	/// </summary>
	public class SUI_friend_ban_main: FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_main_ban_02;
		public SUI_friend_button_qingqiu m_friend_button_qingqiu;
		public SUI_friend_button_sousuo m_friend_button_sousuo;
		public SUI_friend_button_lieiao m_friend_button_lieiao;
		public SUI_friend_ban_sousuo m_friend_ban_sousuo;
		public FairyGUI.GList m_list_01;
		public FairyGUI.GList m_list_02;
		public const string URL = "ui://22m39x7kfm3y22";

		public static SUI_friend_ban_main CreateInstance()
		{
			return (SUI_friend_ban_main)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_main_ban_02 = (FairyGUI.GImage)GetChild("main_ban_02");
			m_friend_button_qingqiu = (SUI_friend_button_qingqiu)GetChild("friend_button_qingqiu");
			m_friend_button_sousuo = (SUI_friend_button_sousuo)GetChild("friend_button_sousuo");
			// The child name and the class name are spelled alike, but the lookup uses the child's
			// name in the design, so renaming the child there breaks this line even if the class
			// stays.
			m_friend_button_lieiao = (SUI_friend_button_lieiao)GetChild("friend_button_lieiao");
			m_friend_ban_sousuo = (SUI_friend_ban_sousuo)GetChild("friend_ban_sousuo");
			m_list_01 = (FairyGUI.GList)GetChild("list_01");
			m_list_02 = (FairyGUI.GList)GetChild("list_02");
		}
	}

	/// <summary>
	/// Wraps SUI_friend_ban_main_01_1 as child n1 beside a GButton named bg.
	/// </summary>
	public class SUI_friend_ban_main_01: FairyGUI.GComponent
	{
		public FairyGUI.GButton m_bg;
		public SUI_friend_ban_main_01_1 m_n1;
		public const string URL = "ui://22m39x7kfm3y28";

		public static SUI_friend_ban_main_01 CreateInstance()
		{
			return (SUI_friend_ban_main_01)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_main_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_bg = (FairyGUI.GButton)GetChild("bg");
			m_n1 = (SUI_friend_ban_main_01_1)GetChild("n1");
		}
	}

	/// <summary>
	/// Holds the bg panel as SUI_friend_ban_04, a list, a text field, an image, a close button, a
	/// generic data component and two transitions.
	/// </summary>
	public class SUI_friend_ban_main_01_1: FairyGUI.GComponent
	{
		public SUI_friend_ban_04 m_bg;
		public FairyGUI.GList m_list_01;
		public FairyGUI.GTextField m_font_14;
		public FairyGUI.GImage m_n28;
		public FairyGUI.GComponent m_data;
		public SUI_friend_button_close01 m_friend_button_close01;
		public FairyGUI.Transition m_OpenPanel;
		public FairyGUI.Transition m_ClosePanel;
		public const string URL = "ui://22m39x7kfm3y23";

		public static SUI_friend_ban_main_01_1 CreateInstance()
		{
			return (SUI_friend_ban_main_01_1)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_main_01_1");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_bg = (SUI_friend_ban_04)GetChild("bg");
			m_list_01 = (FairyGUI.GList)GetChild("list_01");
			m_font_14 = (FairyGUI.GTextField)GetChild("font_14");
			m_n28 = (FairyGUI.GImage)GetChild("n28");
			// data is cast to the base GComponent, so any component placed there fits without a
			// registered extension.
			m_data = (FairyGUI.GComponent)GetChild("data");
			m_friend_button_close01 = (SUI_friend_button_close01)GetChild("friend_button_close01");
			// Each transition is found by its own name in the design and stored separately, so
			// callers can play either one.
			m_OpenPanel = GetTransition("OpenPanel");
			m_ClosePanel = GetTransition("ClosePanel");
		}
	}

	/// <summary>
	/// The largest binding here: a GButton with two controllers, three images, two GLoaders, six
	/// text fields and five buttons, four of them typed.
	/// </summary>
	public class SUI_friend_ban_paiming: FairyGUI.GButton
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.Controller m_c2;
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_n21;
		public FairyGUI.GImage m_n9;
		public FairyGUI.GButton m_ranking_button_kong03;
		public FairyGUI.GLoader m_zzq_flag;
		public FairyGUI.GLoader m_zzq_tx;
		public SUI_friend_button_xin01 m_friend_button_xin01;
		public SUI_friend_button_close m_friend_button_close;
		public SUI_friend_button_open m_friend_button_open;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GTextField m_font_03;
		public FairyGUI.GTextField m_font_04;
		public FairyGUI.GTextField m_font_05;
		public FairyGUI.GTextField m_font_06;
		public SUI_friend_button_xin m_friend_button_xin;
		public const string URL = "ui://22m39x7kfm3y1y";

		public static SUI_friend_ban_paiming CreateInstance()
		{
			return (SUI_friend_ban_paiming)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_paiming");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_c2 = GetController("c2");
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_n21 = (FairyGUI.GImage)GetChild("n21");
			m_n9 = (FairyGUI.GImage)GetChild("n9");
			m_ranking_button_kong03 = (FairyGUI.GButton)GetChild("ranking_button_kong03");
			// GLoaders show content assigned by URL at run time; both are exposed so callers can
			// set that content.
			m_zzq_flag = (FairyGUI.GLoader)GetChild("zzq_flag");
			m_zzq_tx = (FairyGUI.GLoader)GetChild("zzq_tx");
			m_friend_button_xin01 = (SUI_friend_button_xin01)GetChild("friend_button_xin01");
			// friend_button_close and friend_button_open are bound as distinct typed classes
			// although their members match.
			m_friend_button_close = (SUI_friend_button_close)GetChild("friend_button_close");
			m_friend_button_open = (SUI_friend_button_open)GetChild("friend_button_open");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			m_font_03 = (FairyGUI.GTextField)GetChild("font_03");
			m_font_04 = (FairyGUI.GTextField)GetChild("font_04");
			m_font_05 = (FairyGUI.GTextField)GetChild("font_05");
			m_font_06 = (FairyGUI.GTextField)GetChild("font_06");
			m_friend_button_xin = (SUI_friend_button_xin)GetChild("friend_button_xin");
		}
	}

	/// <summary>
	/// Holds controller c1, an image, a typed button and three text fields, of which only font_02
	/// is read as an editable GTextInput.
	/// </summary>
	public class SUI_friend_ban_sousuo: FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n0;
		public SUI_ranking_button2_sousuo m_ranking_button2_sousuo;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextInput m_font_02;
		public FairyGUI.GTextField m_font_03;
		public const string URL = "ui://22m39x7kfm3y21";

		public static SUI_friend_ban_sousuo CreateInstance()
		{
			return (SUI_friend_ban_sousuo)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_ban_sousuo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_ranking_button2_sousuo = (SUI_ranking_button2_sousuo)GetChild("ranking_button2_sousuo");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextInput)GetChild("font_02");
			m_font_03 = (FairyGUI.GTextField)GetChild("font_03");
		}
	}

	/// <summary>
	/// Button exposing only its state controller and two images; SUI_friend_button_close01 and
	/// SUI_friend_button_open have the same members under other URLs.
	/// </summary>
	public class SUI_friend_button_close: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://22m39x7kfm3y1u";

		public static SUI_friend_button_close CreateInstance()
		{
			return (SUI_friend_button_close)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_close");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			// GButton itself switches the controller named button on press and selection; this
			// field exposes it for reading or setting the state by hand.
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
		}
	}

	/// <summary>
	/// Used as the close button inside SUI_friend_ban_main_01_1.
	/// </summary>
	public class SUI_friend_button_close01: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://22m39x7kfm3y1w";

		public static SUI_friend_button_close01 CreateInstance()
		{
			return (SUI_friend_button_close01)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_close01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
		}
	}

	/// <summary>
	/// Button with the state controller, two images and two text fields; SUI_friend_button_sousuo
	/// has the same members.
	/// </summary>
	public class SUI_friend_button_lieiao: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://22m39x7kfm3y1m";

		public static SUI_friend_button_lieiao CreateInstance()
		{
			return (SUI_friend_button_lieiao)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_lieiao");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}

	/// <summary>
	/// Paired with SUI_friend_button_close inside SUI_friend_ban_paiming.
	/// </summary>
	public class SUI_friend_button_open: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://22m39x7kfm3y1v";

		public static SUI_friend_button_open CreateInstance()
		{
			return (SUI_friend_button_open)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_open");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
		}
	}

	/// <summary>
	/// The only friend button here with a second controller, c1, and a generic component child
	/// named huodong_dian.
	/// </summary>
	public class SUI_friend_button_qingqiu: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GComponent m_huodong_dian;
		public const string URL = "ui://22m39x7kfm3y1n";

		public static SUI_friend_button_qingqiu CreateInstance()
		{
			return (SUI_friend_button_qingqiu)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_qingqiu");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			// huodong_dian is cast to the base GComponent, so no extension registration is needed
			// for it.
			m_huodong_dian = (FairyGUI.GComponent)GetChild("huodong_dian");
		}
	}

	/// <summary>
	/// Held by SUI_friend_ban_main next to SUI_friend_ban_sousuo, which is a separate component
	/// with a similar name; this one is the button.
	/// </summary>
	public class SUI_friend_button_sousuo: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://22m39x7kfm3y1o";

		public static SUI_friend_button_sousuo CreateInstance()
		{
			return (SUI_friend_button_sousuo)FairyGUI.UIPackage.CreateObject("Z_Ranking","friend_button_sousuo");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_01 = (FairyGUI.GTextField)GetChild("font_01");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}
}
