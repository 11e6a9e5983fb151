/// <summary>
/// 本地化文字：Resources/Data/Localization.txt，按 Key 查找
/// </summary>
public class InnerLocalization
{
    private WDBSheet m_Sheet = new WDBSheet("Localization");

    /// <summary>
    /// Scans every row, comparing column 1 with key, and returns column 2 of the first match, so a
    /// duplicate key resolves to its earliest row; defaultText is returned when nothing matches.
    /// </summary>
    public string GetLocalizationText(string key, string defaultText)
    {
        for (int i = 0; i < m_Sheet.GetRecordCount(); ++i)
        {
            if (m_Sheet.GetDataByNumber<string>(i, 1) == key)
            {
                return m_Sheet.GetDataByNumber<string>(i, 2);
            }
        }
        return defaultText;
    }
}
