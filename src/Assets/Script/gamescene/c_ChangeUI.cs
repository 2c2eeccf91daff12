/// <summary>
/// Where a task's "go" button leads (XML table c_ChangeUI): ID is the task_type, Pos "scene[,page[,tab]]".
/// </summary>
public class c_ChangeUI
{
    public int ID;
    public string Pos;

    private static c_ChangeUI[] m_List;

    public static c_ChangeUI[] GetList()
    {
        if (m_List == null)
            m_List = CheckAndCreateXmlConfigToOut.Load<c_ChangeUI>();
        return m_List;
    }
}
