/*
 * Lays out the cells a data source returns, one per row, each row cellHeight lower than the last.
 * Every cell ever returned stays in m_Cells. ReloadData hides them all first, so while the data
 * source builds rows it can take a hidden one from GetUnactivedCell instead of making a new one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 纵向列表：向数据源要行数和格子，从上往下排列，隐藏的格子可重用
/// </summary>
public class LKUITableView : MonoBehaviour
{
    public ILKUITableViewDataSourceInterface dataSource;
    public float cellHeight = 120f;

    private List<LKUITableViewCell> m_Cells = new List<LKUITableViewCell>();

    public void ReloadData()
    {
        if (dataSource == null)
        {
            return;
        }
        foreach (LKUITableViewCell cell in m_Cells)
        {
            cell.gameObject.active = false;
        }
        int count = dataSource.NumberOfRowsForTableView(this);
        for (int i = 0; i < count; ++i)
        {
            LKUITableViewCell cell = dataSource.TableViewCellAtIndexPath(this, i);
            // A reused cell is already listed and parented here, so only a new one is added and
            // reset to unit scale.
            if (!m_Cells.Contains(cell))
            {
                m_Cells.Add(cell);
                cell.transform.parent = transform;
                cell.transform.localScale = Vector3.one;
            }
            // Row 2 with cellHeight 120 goes to y = -240.
            cell.transform.localPosition = new Vector3(0, -i * cellHeight, 0);
            cell.gameObject.active = true;
        }
    }

    /// <summary>
    /// 一个没在用的该名字的格子(实例化时加的 "(Clone)" 不算)，没有时为 null
    /// </summary>
    public LKUITableViewCell GetUnactivedCell(string name)
    {
        foreach (LKUITableViewCell cell in m_Cells)
        {
            if (!cell.gameObject.active && cell.name.Replace("(Clone)", string.Empty) == name)
            {
                return cell;
            }
        }
        return null;
    }
}
