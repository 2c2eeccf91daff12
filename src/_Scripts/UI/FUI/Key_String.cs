/// <summary>
/// String table keys used by name (the value is the key).
/// </summary>
public static class Key_Button
{
    /// <summary>
    /// Being const, these are compiled into callers. Renaming a constant leaves its key text
    /// unchanged, while editing the string changes which table entry is looked up.
    /// </summary>
    public const string button_55 = "button_55", button_56 = "button_56", button_57 = "button_57", button_60 = "button_60", button_61 = "button_61";
    public const string button_66 = "button_66", button_73 = "button_73", button_83 = "button_83", button_84 = "button_84";
}

public static class Key_Common
{
    public const string common_16 = "common_16", common_17 = "common_17", common_18 = "common_18", common_66 = "common_66", common_67 = "common_67", common_71 = "common_71";
}

public static class Key_Notice
{
    public const string notice_201 = "notice_201", notice_202 = "notice_202";
}

public static class Key_Title
{
    public const string title_88 = "title_88", title_89 = "title_89";
}
