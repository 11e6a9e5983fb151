/// <summary>
/// 数据表的一行，值已按类型行转换
/// </summary>
public class WDBSheetLine
{
    private object[] m_Values;

    public WDBSheetLine(object[] values)
    {
        m_Values = values;
    }

    public object GetData(int field)
    {
        return m_Values[field];
    }

    public T GetData<T>(int field)
    {
        // T must match the boxed type exactly: GetData<long> on an int cell throws
        // InvalidCastException.
        return (T)m_Values[field];
    }
}
