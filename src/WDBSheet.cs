/*
 * Loads one tab-separated table from Resources/Data and turns each record's cells into boxed int,
 * float or string by the type row. Records are kept in file order for the number lookups and by
 * their first-column int for the ID lookups. Field names map to columns by their place in the
 * header row.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// 数据表：Resources/Data 下以制表符分隔的文本，第一行字段名，第二行类型(int、float、string)，
/// 其余每行一条记录，第一列是 ID
/// </summary>
public class WDBSheet
{
    private List<string> m_Fields = new List<string>();
    private List<WDBSheetLine> m_Lines = new List<WDBSheetLine>();
    private Dictionary<int, WDBSheetLine> m_LinesById = new Dictionary<int, WDBSheetLine>();

    public WDBSheet(string name)
    {
        TextAsset asset = (TextAsset)Resources.Load("Data/" + name, typeof(TextAsset));
        // Carriage returns are dropped so Windows line ends split the same; a missing asset leaves
        // asset null and this line throws.
        string[] rows = asset.text.Replace("\r", string.Empty).Split('\n');
        m_Fields.AddRange(rows[0].Split('\t'));
        string[] types = rows[1].Split('\t');
        for (int i = 2; i < rows.Length; ++i)
        {
            if (rows[i].Length == 0)
            {
                continue;
            }
            string[] cells = rows[i].Split('\t');
            object[] values = new object[types.Length];
            for (int j = 0; j < types.Length; ++j)
            {
                // Short rows are padded: a missing cell reads as empty, so it becomes 0, 0f or an
                // empty string.
                string cell = j < cells.Length ? cells[j] : string.Empty;
                if (types[j] == "int")
                {
                    values[j] = cell.Length == 0 ? 0 : int.Parse(cell, CultureInfo.InvariantCulture);
                }
                else if (types[j] == "float")
                {
                    // The invariant culture reads "1.5" the same on any device locale; a
                    // non-numeric cell throws FormatException.
                    values[j] = cell.Length == 0 ? 0f : float.Parse(cell, CultureInfo.InvariantCulture);
                }
                else
                {
                    values[j] = cell;
                }
            }
            WDBSheetLine line = new WDBSheetLine(values);
            m_Lines.Add(line);
            // The first column must be typed int or this cast throws. A repeated ID keeps the
            // later row for ID lookups, while both rows stay in m_Lines.
            m_LinesById[(int)values[0]] = line;
        }
    }

    public int GetRecordCount()
    {
        return m_Lines.Count;
    }

    public WDBSheetLine GetDataByNumber(int number)
    {
        // Out-of-range numbers give null here, while the generic overload throws.
        return number >= 0 && number < m_Lines.Count ? m_Lines[number] : null;
    }

    public T GetDataByNumber<T>(int number, int field)
    {
        return m_Lines[number].GetData<T>(field);
    }

    /// <summary>
    /// 按 ID 取一行，没有时为 null
    /// </summary>
    public WDBSheetLine GetData(int id)
    {
        WDBSheetLine line = null;
        m_LinesById.TryGetValue(id, out line);
        return line;
    }

    public T GetData<T>(int id, int field)
    {
        return m_LinesById[id].GetData<T>(field);
    }

    /// <summary>
    /// 按 ID 和字段名取值
    /// </summary>
    public object GetData(int id, string field)
    {
        // An unknown field name gives index -1 and the read then throws, as does an unknown id.
        return m_LinesById[id].GetData(m_Fields.IndexOf(field));
    }

    public bool GetFieldByName(string name, out int field)
    {
        field = m_Fields.IndexOf(name);
        return field >= 0;
    }
}
