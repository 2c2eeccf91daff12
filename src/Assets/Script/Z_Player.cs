/*
 * Binds components of the FairyGUI package Z_Player to typed classes. Each class has a URL
 * constant, a CreateInstance factory that asks UIPackage for the named resource and casts the
 * result, and a ConstructFromXML override. That override runs the base setup, then looks up
 * designer-named children and controllers by name and stores them in public fields. The casts only
 * succeed once Z_PlayerBinder.BindAll has registered these URLs, so that call must come before any
 * CreateInstance.
 */
namespace Spy.Z_Player
{
	/// <summary>
	/// Component whose fields hold three images, two text fields and a SUI_player_button_00 child;
	/// the button field is typed because that child is built from its own registered extension.
	/// </summary>
	public class SUI_player_ban_tishi: FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_bgimage;
		public FairyGUI.GImage m_titleimage;
		public SUI_player_button_00 m_player_button_00;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_text;
		/// <summary>
		/// Package item URL that BindAll maps to this class; CreateInstance reaches the same item
		/// by package and resource name instead.
		/// </summary>
		public const string URL = "ui://z97dadw3j16oe";

		public static SUI_player_ban_tishi CreateInstance()
		{
			// CreateObject returns a GObject; it is an instance of this class only if URL was
			// registered as an extension beforehand, otherwise a plain component is built and the
			// cast throws InvalidCastException.
			return (SUI_player_ban_tishi)FairyGUI.UIPackage.CreateObject("Z_Player","player_ban_tishi");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Base setup runs first, then the lookups below read children that were already built
			// from the package data.
			base.ConstructFromXML(xml);
			// Lookups go by the names given in the design: a renamed child makes GetChild return
			// null and the field stays null, while a child of another type makes the cast throw.
			m_n0 = (FairyGUI.GImage)GetChild("n0");
			m_bgimage = (FairyGUI.GImage)GetChild("bgimage");
			m_titleimage = (FairyGUI.GImage)GetChild("titleimage");
			// This cast needs the child to be a SUI_player_button_00, which holds only when that
			// URL is registered before this component is built.
			m_player_button_00 = (SUI_player_button_00)GetChild("player_button_00");
			m_title = (FairyGUI.GTextField)GetChild("title");
			m_text = (FairyGUI.GTextField)GetChild("text");
		}
	}

	/// <summary>
	/// Button with the same members as SUI_player_button_01 but a different package item and URL,
	/// so code typed for one can't receive the other.
	/// </summary>
	public class SUI_player_button_00: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z97dadw3j16oc";

		public static SUI_player_button_00 CreateInstance()
		{
			return (SUI_player_button_00)FairyGUI.UIPackage.CreateObject("Z_Player","player_button_00");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			// The controller named button is the one FairyGUI's GButton switches between its
			// visual states; this field only exposes it.
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}

	/// <summary>
	/// Same layout as SUI_player_button_00, bound to the player_button_01 resource.
	/// </summary>
	public class SUI_player_button_01: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z97dadw3j16ob";

		public static SUI_player_button_01 CreateInstance()
		{
			return (SUI_player_button_01)FairyGUI.UIPackage.CreateObject("Z_Player","player_button_01");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}

	/// <summary>
	/// Lightest of these buttons: besides the state controller it exposes only the font_02 text
	/// field.
	/// </summary>
	public class SUI_player_button_02: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z97dadw3j16o9";

		public static SUI_player_button_02 CreateInstance()
		{
			return (SUI_player_button_02)FairyGUI.UIPackage.CreateObject("Z_Player","player_button_02");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}

	/// <summary>
	/// Button with a second controller, c1, beside the state controller, plus a doll text field and
	/// three images.
	/// </summary>
	public class SUI_player_button_03: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GTextField m_doll;
		public const string URL = "ui://z97dadw3j16od";

		public static SUI_player_button_03 CreateInstance()
		{
			return (SUI_player_button_03)FairyGUI.UIPackage.CreateObject("Z_Player","player_button_03");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_c1 = GetController("c1");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
			m_n5 = (FairyGUI.GImage)GetChild("n5");
			m_doll = (FairyGUI.GTextField)GetChild("doll");
		}
	}

	/// <summary>
	/// Holds controller c1, an image, a list and two typed panel children.
	/// </summary>
	public class SUI_player_main: FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GList m_list_01;
		public SUI_player_ban_hero m_player_ban_hero;
		public SUI_player_ban_002 m_player_ban_002;
		public const string URL = "ui://z97dadw3j16og";

		public static SUI_player_main CreateInstance()
		{
			return (SUI_player_main)FairyGUI.UIPackage.CreateObject("Z_Player","player_main");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_c1 = GetController("c1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_list_01 = (FairyGUI.GList)GetChild("list_01");
			// For example, SUI_player_main.CreateInstance() builds player_main; its child
			// player_ban_hero is created as SUI_player_ban_hero through its own registration, and
			// only then does this line store it, so that registration must also precede creation.
			m_player_ban_hero = (SUI_player_ban_hero)GetChild("player_ban_hero");
			m_player_ban_002 = (SUI_player_ban_002)GetChild("player_ban_002");
		}
	}

	/// <summary>
	/// Although its name begins with ranking, this button is created from the Z_Player package and
	/// registered by Z_PlayerBinder.
	/// </summary>
	public class SUI_ranking_button2_tianjia: FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://z97dadw3j16oi";

		public static SUI_ranking_button2_tianjia CreateInstance()
		{
			return (SUI_ranking_button2_tianjia)FairyGUI.UIPackage.CreateObject("Z_Player","ranking_button2_tianjia");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			m_button = GetController("button");
			m_n1 = (FairyGUI.GImage)GetChild("n1");
			m_n2 = (FairyGUI.GImage)GetChild("n2");
			m_font_02 = (FairyGUI.GTextField)GetChild("font_02");
		}
	}
}
