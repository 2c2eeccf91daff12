/// <summary>
/// FairyGUI urls of icons: heads, flags, emoticons and item icons live in package Z_flag_tx.
/// </summary>
public class GameStringUrl
{
    const string IconPackage = "Z_flag_tx";

    public static string GetFUIPath(string package, string name)
    {
        return "ui://" + package + "/" + name;
    }

    public static string GetFUIPath(string name)
    {
        return GetFUIPath(IconPackage, name);
    }

    public static string HeadByID(int id)
    {
        return GetFUIPath("tx_" + id);
    }

    public static string CountryByID(int id)
    {
        return GetFUIPath("flag_" + id);
    }

    public static string EmoticonByID(string id)
    {
        return GetFUIPath("biaoqing_" + id);
    }

    /// <summary>
    /// Head id from a head icon name ("tx_3" or its url).
    /// </summary>
    public static int Head(string name)
    {
        int id;
        int.TryParse(name.Substring(name.LastIndexOf('_') + 1), out id);
        return id;
    }

    /// <summary>
    /// Inline icon for rich text.
    /// </summary>
    public static string Img(string icon)
    {
        return "<img src='" + GetFUIPath(icon) + "' height='30' width='30'/>";
    }
}
