/// <summary>
/// Words refused in names and chat (XML table c_Shield).
/// </summary>
public class c_Shield
{
	public string text;

	private static c_Shield[] m_List;

	public static c_Shield[] List
	{
		get
		{
			if (m_List == null)
				m_List = CheckAndCreateXmlConfigToOut.Load<c_Shield>();
			return m_List;
		}
	}
}
