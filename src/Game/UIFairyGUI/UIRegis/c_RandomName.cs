/// <summary>
/// Random names offered on character creation (XML table c_RandomName).
/// </summary>
public class c_RandomName
{
    public string cn;

    private static c_RandomName[] m_List;

    public static c_RandomName[] GetList()
    {
        if (m_List == null)
            m_List = CheckAndCreateXmlConfigToOut.Load<c_RandomName>();
        return m_List;
    }
}
