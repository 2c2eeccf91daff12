/*
 * Typed wrappers for components in the FairyGUI package "Z_Huodong". Each class's static
 * CreateInstance asks UIPackage.CreateObject for one named component and casts the result to that
 * class. The class's ConstructFromXML override then caches the named controllers and children in
 * public m_ fields, so callers avoid string lookups. Several wrappers hold other wrappers as
 * children: SUI_huodong_main holds SUI_huodong_main_01, SUI_huodong_button_main,
 * SUI_huodong_main_02, SUI_huodong_main_06 and SUI_huodong_main_07. Those nested fields are usable
 * only after ConstructFromXML has run on the outer object.
 */
namespace Spy.Z_Huodong
{
	/// <summary>
	/// Button wrapper for "huodong_biaoti_07". It caches two controllers, two images, two text
	/// fields and a nested SUI_huodong_dian child, which SUI_huodong_button_main_1 reaches through
	/// its m_huodong_biaoti_07 field.
	/// </summary>
	public class SUI_huodong_biaoti_07 : FairyGUI.GButton
	{
		/// <summary>
		/// Holds the controller named "button". GButton uses a controller with that name to switch
		/// its visual states, so changing its page by hand changes how the button looks.
		/// </summary>
		public FairyGUI.Controller m_button;
		/// <summary>
		/// Holds the controller named "c1". Its pages are defined in the package, and callers set
		/// selectedIndex or selectedPage on it.
		/// </summary>
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		/// <summary>
		/// Typed reference to the nested child; its own ConstructFromXML has already cached m_n0
		/// and m_font_02 by the time this field is assigned.
		/// </summary>
		public SUI_huodong_dian m_huodong_dian;
		/// <summary>
		/// The package resource URL of this component, kept as a constant so URL-based FairyGUI
		/// lookups can find the same item without the package and component names.
		/// </summary>
		public const string URL = "ui://u0fb2q4jfye511";

		/// <summary>
		/// Creates a new instance from the loaded package. The cast is a direct cast, so if the
		/// package object is not this class, it throws InvalidCastException instead of returning
		/// null.
		/// </summary>
		public static SUI_huodong_biaoti_07 CreateInstance()
		{
			return (SUI_huodong_biaoti_07)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_biaoti_07");
		}

		/// <summary>
		/// The base call must come first because it builds the children and controllers from the
		/// XML. A GetChild or GetController call placed before it would find nothing, and the field
		/// would stay null.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Every lookup below depends on the children that exist once this call returns.
			base.ConstructFromXML(xml);
			
			// GetController and GetChild return null for a name that is not in the component. The
			// fields below are then null rather than throwing, and the failure shows up later when
			// a caller uses the field.
			this.m_button = this.GetController("button");
			this.m_c1 = this.GetController("c1");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
			// The cast throws InvalidCastException if the child named "huodong_dian" was created
			// as some other type.
			this.m_huodong_dian = (SUI_huodong_dian)this.GetChild("huodong_dian");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_01". SUI_huodong_main_01 holds one as
	/// m_huodong_button_01. It caches the "button" controller, images n1 and n2, and text field
	/// font_02.
	/// </summary>
	public class SUI_huodong_button_01 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		/// <summary>
		/// Resource URL for this button, matching the package item that CreateInstance loads by
		/// name.
		/// </summary>
		public const string URL = "ui://u0fb2q4jfye5u";

		public static SUI_huodong_button_01 CreateInstance()
		{
			return (SUI_huodong_button_01)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_01");
		}

		/// <summary>
		/// Runs the base construction first, then caches the child references by name.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			// The "button" controller drives the GButton state pages.
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_02". It has the same set of cached members as
	/// SUI_huodong_button_01 and differs only in the package item it loads.
	/// </summary>
	public class SUI_huodong_button_02 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jfye512";

		public static SUI_huodong_button_02 CreateInstance()
		{
			return (SUI_huodong_button_02)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_02");
		}

		/// <summary>
		/// The base call must come first so the named children exist before the lookups below.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_03". It caches the same four members as the other
	/// single-text buttons: the "button" controller, n1, n2 and font_02.
	/// </summary>
	public class SUI_huodong_button_03 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c09v";

		public static SUI_huodong_button_03 CreateInstance()
		{
			return (SUI_huodong_button_03)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_03");
		}

		/// <summary>
		/// Lookups by name return null for a missing child, so a renamed child in the package
		/// leaves the matching field null.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_04". It has the same layout of cached members as
	/// SUI_huodong_button_03.
	/// </summary>
	public class SUI_huodong_button_04 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c09w";

		public static SUI_huodong_button_04 CreateInstance()
		{
			return (SUI_huodong_button_04)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_04");
		}

		/// <summary>
		/// Base construction first, then child caching; reordering the two would leave every field
		/// null.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_05". SUI_huodong_main_04 holds one as
	/// m_huodong_button_05. Unlike most buttons here, it also caches a "c1" controller and a second
	/// text field, font_01.
	/// </summary>
	public class SUI_huodong_button_05 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		/// <summary>
		/// Holds the extra controller "c1", which is separate from the "button" state controller
		/// above it.
		/// </summary>
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c09x";

		public static SUI_huodong_button_05 CreateInstance()
		{
			return (SUI_huodong_button_05)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_05");
		}

		/// <summary>
		/// Caches two controllers and four children after the base has built them.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_c1 = this.GetController("c1");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_06". SUI_huodong_main_05 holds one as
	/// m_huodong_button_06.
	/// </summary>
	public class SUI_huodong_button_06 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c09y";

		public static SUI_huodong_button_06 CreateInstance()
		{
			return (SUI_huodong_button_06)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_06");
		}

		/// <summary>
		/// Base construction must precede the lookups so the children exist.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_07". It caches the "button" controller, two images and
	/// one text field.
	/// </summary>
	public class SUI_huodong_button_07 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c09z";

		public static SUI_huodong_button_07 CreateInstance()
		{
			return (SUI_huodong_button_07)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_07");
		}

		/// <summary>
		/// Same construction order as the other button wrappers: base first, then the named
		/// lookups.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_08", which SUI_huodong_button_main holds. It caches no
	/// text field, only the "button" controller and images n1 and n2.
	/// </summary>
	public class SUI_huodong_button_08 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public const string URL = "ui://u0fb2q4jj4c0a1";

		public static SUI_huodong_button_08 CreateInstance()
		{
			return (SUI_huodong_button_08)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_08");
		}

		/// <summary>
		/// Only the controller and the two images are looked up; any other children stay reachable
		/// only through GetChild.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_09", which SUI_huodong_main_07 holds. It caches only
	/// image n4 and text field font_02. It keeps no reference to a "button" controller, even if the
	/// package defines one.
	/// </summary>
	public class SUI_huodong_button_09 : FairyGUI.GButton
	{
		public FairyGUI.GImage m_n4;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jokl3af";

		public static SUI_huodong_button_09 CreateInstance()
		{
			return (SUI_huodong_button_09)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_09");
		}

		/// <summary>
		/// Only two children are cached here, after the base has built the component.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n4 = (FairyGUI.GImage)this.GetChild("n4");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_10". It caches the "button" controller, images n1 and n2,
	/// and text field font_02.
	/// </summary>
	public class SUI_huodong_button_10 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jqnweak";

		public static SUI_huodong_button_10 CreateInstance()
		{
			return (SUI_huodong_button_10)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_10");
		}

		/// <summary>
		/// The base call first, then four lookups by name.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_11". It has the same cached members as
	/// SUI_huodong_button_10.
	/// </summary>
	public class SUI_huodong_button_11 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jqnweal";

		public static SUI_huodong_button_11 CreateInstance()
		{
			return (SUI_huodong_button_11)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_11");
		}

		/// <summary>
		/// Lookups that miss leave their fields null and throw nothing.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Button wrapper for "huodong_button_12". It has the same cached members as
	/// SUI_huodong_button_10 and SUI_huodong_button_11.
	/// </summary>
	public class SUI_huodong_button_12 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_button;
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_n2;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jhd9gaq";

		public static SUI_huodong_button_12 CreateInstance()
		{
			return (SUI_huodong_button_12)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_12");
		}

		/// <summary>
		/// The base builds the children; the assignments below only cache references to them.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_button = this.GetController("button");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Plain component wrapper for "huodong_button_main". It holds a list, a "c1" controller and a
	/// nested SUI_huodong_button_08. SUI_huodong_main reaches it through m_huodong_button_main.
	/// </summary>
	public class SUI_huodong_button_main : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		/// <summary>
		/// List child; its items are created and filled by callers, not by this class.
		/// </summary>
		public FairyGUI.GList m_list_01;
		public SUI_huodong_button_08 m_huodong_button_08;
		public const string URL = "ui://u0fb2q4jgf2na5";

		public static SUI_huodong_button_main CreateInstance()
		{
			return (SUI_huodong_button_main)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_main");
		}

		/// <summary>
		/// By the time this runs, the nested SUI_huodong_button_08 child has been built, so its own
		/// cached fields are already set.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_c1 = this.GetController("c1");
			this.m_list_01 = (FairyGUI.GList)this.GetChild("list_01");
			// This cast throws if the child "huodong_button_08" is not created as
			// SUI_huodong_button_08.
			this.m_huodong_button_08 = (SUI_huodong_button_08)this.GetChild("huodong_button_08");
		}
	}

	/// <summary>
	/// Component wrapper for "huodong_button_main_1". It holds a "c1" controller and seven typed
	/// title children, numbered 01 to 07.
	/// </summary>
	public class SUI_huodong_button_main_1 : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public SUI_huodong_biaoti_01 m_huodong_biaoti_01;
		public SUI_huodong_biaoti_02 m_huodong_biaoti_02;
		public SUI_huodong_biaoti_03 m_huodong_biaoti_03;
		public SUI_huodong_biaoti_04 m_huodong_biaoti_04;
		public SUI_huodong_biaoti_05 m_huodong_biaoti_05;
		public SUI_huodong_biaoti_06 m_huodong_biaoti_06;
		public SUI_huodong_biaoti_07 m_huodong_biaoti_07;
		public const string URL = "ui://u0fb2q4jgf2na4";

		public static SUI_huodong_button_main_1 CreateInstance()
		{
			return (SUI_huodong_button_main_1)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_button_main_1");
		}

		/// <summary>
		/// Caches the controller and the seven typed children. Each cast throws
		/// InvalidCastException if its child has a different runtime type.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_c1 = this.GetController("c1");
			this.m_huodong_biaoti_01 = (SUI_huodong_biaoti_01)this.GetChild("huodong_biaoti_01");
			this.m_huodong_biaoti_02 = (SUI_huodong_biaoti_02)this.GetChild("huodong_biaoti_02");
			this.m_huodong_biaoti_03 = (SUI_huodong_biaoti_03)this.GetChild("huodong_biaoti_03");
			this.m_huodong_biaoti_04 = (SUI_huodong_biaoti_04)this.GetChild("huodong_biaoti_04");
			this.m_huodong_biaoti_05 = (SUI_huodong_biaoti_05)this.GetChild("huodong_biaoti_05");
			this.m_huodong_biaoti_06 = (SUI_huodong_biaoti_06)this.GetChild("huodong_biaoti_06");
			this.m_huodong_biaoti_07 = (SUI_huodong_biaoti_07)this.GetChild("huodong_biaoti_07");
		}
	}

	/// <summary>
	/// Small component wrapper for "huodong_dian", with one image and one text field.
	/// SUI_huodong_biaoti_07 holds one as m_huodong_dian.
	/// </summary>
	public class SUI_huodong_dian : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jj4c0a2";

		public static SUI_huodong_dian CreateInstance()
		{
			return (SUI_huodong_dian)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_dian");
		}

		/// <summary>
		/// Caches n0 and font_02 after the base has built them.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n0 = (FairyGUI.GImage)this.GetChild("n0");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Component wrapper for "huodong_jiangli". It holds a "c1" controller, an image, two loaders
	/// and two text fields.
	/// </summary>
	public class SUI_huodong_jiangli : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_n1;
		/// <summary>
		/// A GLoader shows content set by URL at runtime, so this field is where callers assign an
		/// icon URL.
		/// </summary>
		public FairyGUI.GLoader m_image;
		/// <summary>
		/// Second loader, separate from m_image, so both can show content at the same time.
		/// </summary>
		public FairyGUI.GLoader m_groupimage;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jfye514";

		public static SUI_huodong_jiangli CreateInstance()
		{
			return (SUI_huodong_jiangli)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_jiangli");
		}

		/// <summary>
		/// Caches one controller and five children, in the order of the field declarations.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_c1 = this.GetController("c1");
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			this.m_image = (FairyGUI.GLoader)this.GetChild("image");
			this.m_groupimage = (FairyGUI.GLoader)this.GetChild("groupimage");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Top-level wrapper for "huodong_main". It aggregates the panel wrappers in this namespace and
	/// a "c1" controller that callers use to choose what is shown.
	/// </summary>
	public class SUI_huodong_main : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_c1;
		public FairyGUI.GImage m_main_ban_02;
		public SUI_huodong_main_01 m_huodong_main_01;
		public SUI_huodong_button_main m_huodong_button_main;
		public SUI_huodong_main_02 m_huodong_main_02;
		/// <summary>
		/// Typed only as a plain GComponent, so this child has no cached m_ fields and its contents
		/// are reached through GetChild.
		/// </summary>
		public FairyGUI.GComponent m_huodong_main_03;
		public SUI_huodong_main_06 m_huodong_main_06;
		public SUI_huodong_main_07 m_huodong_main_07;
		/// <summary>
		/// Also a plain GComponent, so any child of it must be looked up by name.
		/// </summary>
		public FairyGUI.GComponent m_Ttt_main;
		public const string URL = "ui://u0fb2q4jhqpmad";

		public static SUI_huodong_main CreateInstance()
		{
			return (SUI_huodong_main)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main");
		}

		/// <summary>
		/// Each nested typed child has already run its own ConstructFromXML, so fields such as
		/// m_huodong_button_main.m_list_01 are ready once this method returns.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_c1 = this.GetController("c1");
			this.m_main_ban_02 = (FairyGUI.GImage)this.GetChild("main_ban_02");
			this.m_huodong_main_01 = (SUI_huodong_main_01)this.GetChild("huodong_main_01");
			this.m_huodong_button_main = (SUI_huodong_button_main)this.GetChild("huodong_button_main");
			this.m_huodong_main_02 = (SUI_huodong_main_02)this.GetChild("huodong_main_02");
			this.m_huodong_main_03 = (FairyGUI.GComponent)this.GetChild("huodong_main_03");
			this.m_huodong_main_06 = (SUI_huodong_main_06)this.GetChild("huodong_main_06");
			this.m_huodong_main_07 = (SUI_huodong_main_07)this.GetChild("huodong_main_07");
			this.m_Ttt_main = (FairyGUI.GComponent)this.GetChild("Ttt_main");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_01". It holds a background image, a list, a
	/// SUI_huodong_button_01 and a text field.
	/// </summary>
	public class SUI_huodong_main_01 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_huodong_ban_03;
		public FairyGUI.GList m_list_01;
		public SUI_huodong_button_01 m_huodong_button_01;
		public FairyGUI.GTextField m_font_02;
		public const string URL = "ui://u0fb2q4jgf2na3";

		public static SUI_huodong_main_01 CreateInstance()
		{
			return (SUI_huodong_main_01)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_01");
		}

		/// <summary>
		/// Caches four children after the base has built the component.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_huodong_ban_03 = (FairyGUI.GImage)this.GetChild("huodong_ban_03");
			this.m_list_01 = (FairyGUI.GList)this.GetChild("list_01");
			this.m_huodong_button_01 = (SUI_huodong_button_01)this.GetChild("huodong_button_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_02", with a typed child and a list named list_03.
	/// </summary>
	public class SUI_huodong_main_02 : FairyGUI.GComponent
	{
		public SUI_huodong_ban_02 m_huodong_ban_02;
		public FairyGUI.GList m_list_03;
		public const string URL = "ui://u0fb2q4jgf2na6";

		public static SUI_huodong_main_02 CreateInstance()
		{
			return (SUI_huodong_main_02)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_02");
		}

		/// <summary>
		/// Two lookups after the base has built the component; the first cast throws if the child
		/// type differs.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_huodong_ban_02 = (SUI_huodong_ban_02)this.GetChild("huodong_ban_02");
			this.m_list_03 = (FairyGUI.GList)this.GetChild("list_03");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_04", with a SUI_huodong_button_05, two images and three text
	/// fields. One of the text fields is named count.
	/// </summary>
	public class SUI_huodong_main_04 : FairyGUI.GComponent
	{
		public SUI_huodong_button_05 m_huodong_button_05;
		public FairyGUI.GImage m_n5;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GImage m_n7;
		public FairyGUI.GTextField m_count;
		public const string URL = "ui://u0fb2q4jhqpma9";

		public static SUI_huodong_main_04 CreateInstance()
		{
			return (SUI_huodong_main_04)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_04");
		}

		/// <summary>
		/// Caches six children; the button cast is the only one that relies on a custom type.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_huodong_button_05 = (SUI_huodong_button_05)this.GetChild("huodong_button_05");
			this.m_n5 = (FairyGUI.GImage)this.GetChild("n5");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
			this.m_n7 = (FairyGUI.GImage)this.GetChild("n7");
			this.m_count = (FairyGUI.GTextField)this.GetChild("count");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_05". It holds two images, two text fields and a
	/// SUI_huodong_button_06.
	/// </summary>
	public class SUI_huodong_main_05 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GImage m_n3;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public SUI_huodong_button_06 m_huodong_button_06;
		public const string URL = "ui://u0fb2q4jhqpmaa";

		public static SUI_huodong_main_05 CreateInstance()
		{
			return (SUI_huodong_main_05)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_05");
		}

		/// <summary>
		/// Base first, then five lookups by name.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n0 = (FairyGUI.GImage)this.GetChild("n0");
			this.m_n3 = (FairyGUI.GImage)this.GetChild("n3");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
			this.m_huodong_button_06 = (SUI_huodong_button_06)this.GetChild("huodong_button_06");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_06". It has five text fields, two images and three typed
	/// children.
	/// </summary>
	public class SUI_huodong_main_06 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n2;
		/// <summary>
		/// The field is named m_n0 after its child name "n0", but it is typed as
		/// SUI_huodong_ban_03, and the cast in ConstructFromXML enforces that type.
		/// </summary>
		public SUI_huodong_ban_03 m_n0;
		public FairyGUI.GImage m_n3;
		public SUI_huodong_ban_04 m_huodong_ban_04;
		public SUI_huodong_ban_05 m_huodong_ban_05;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		public FairyGUI.GTextField m_font_03;
		public FairyGUI.GTextField m_font_04;
		public FairyGUI.GTextField m_font_05;
		public const string URL = "ui://u0fb2q4jhqpmac";

		public static SUI_huodong_main_06 CreateInstance()
		{
			return (SUI_huodong_main_06)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_06");
		}

		/// <summary>
		/// Caches ten children. The three casts to SUI_huodong_ban types throw if those children
		/// are created as other types.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n2 = (FairyGUI.GImage)this.GetChild("n2");
			this.m_n0 = (SUI_huodong_ban_03)this.GetChild("n0");
			this.m_n3 = (FairyGUI.GImage)this.GetChild("n3");
			this.m_huodong_ban_04 = (SUI_huodong_ban_04)this.GetChild("huodong_ban_04");
			this.m_huodong_ban_05 = (SUI_huodong_ban_05)this.GetChild("huodong_ban_05");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
			this.m_font_03 = (FairyGUI.GTextField)this.GetChild("font_03");
			this.m_font_04 = (FairyGUI.GTextField)this.GetChild("font_04");
			this.m_font_05 = (FairyGUI.GTextField)this.GetChild("font_05");
		}
	}

	/// <summary>
	/// Panel wrapper for "huodong_main_07". It holds an image, two text fields, an editable text
	/// input and a SUI_huodong_button_09.
	/// </summary>
	public class SUI_huodong_main_07 : FairyGUI.GComponent
	{
		public FairyGUI.GImage m_n0;
		public FairyGUI.GTextField m_font_01;
		public FairyGUI.GTextField m_font_02;
		/// <summary>
		/// Typed as GTextInput rather than GTextField, so this child accepts user typing and its
		/// text property holds what was entered.
		/// </summary>
		public FairyGUI.GTextInput m_font_03;
		public SUI_huodong_button_09 m_huodong_button_09;
		public const string URL = "ui://u0fb2q4jhqpmab";

		public static SUI_huodong_main_07 CreateInstance()
		{
			return (SUI_huodong_main_07)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_main_07");
		}

		/// <summary>
		/// Caches five children after the base has built the component.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n0 = (FairyGUI.GImage)this.GetChild("n0");
			this.m_font_01 = (FairyGUI.GTextField)this.GetChild("font_01");
			this.m_font_02 = (FairyGUI.GTextField)this.GetChild("font_02");
			this.m_font_03 = (FairyGUI.GTextInput)this.GetChild("font_03");
			this.m_huodong_button_09 = (SUI_huodong_button_09)this.GetChild("huodong_button_09");
		}
	}

	/// <summary>
	/// Progress bar wrapper for "huodong_tiao", derived from GProgressBar, so value and max come
	/// from the base class.
	/// </summary>
	public class SUI_huodong_tiao : FairyGUI.GProgressBar
	{
		public FairyGUI.GImage m_n1;
		public FairyGUI.GImage m_bar;
		public const string URL = "ui://u0fb2q4jfye513";

		public static SUI_huodong_tiao CreateInstance()
		{
			return (SUI_huodong_tiao)FairyGUI.UIPackage.CreateObject("Z_Huodong", "huodong_tiao");
		}

		/// <summary>
		/// The base call also lets GProgressBar find its own fill child, which by FairyGUI
		/// convention is named "bar". It must run before the lookups below.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);
			
			this.m_n1 = (FairyGUI.GImage)this.GetChild("n1");
			// Caches the same "bar" image that GProgressBar resizes as its value changes. Changing
			// its size by hand would compete with the base class's updates.
			this.m_bar = (FairyGUI.GImage)this.GetChild("bar");
		}
	}
}
