/// <summary>
/// The raw bytes of one data table, released by its reader once parsed.
/// </summary>
public class TableItem
{
    public byte[] m_data;
}
