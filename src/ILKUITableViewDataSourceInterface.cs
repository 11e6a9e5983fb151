/// <summary>
/// LKUITableView 的数据源：行数和每行的格子
/// </summary>
public interface ILKUITableViewDataSourceInterface
{
    int NumberOfRowsForTableView(LKUITableView tableView);

    /// <summary>
    /// Returns the cell for one row; index is a single row position, not a section and row pair.
    /// </summary>
    LKUITableViewCell TableViewCellAtIndexPath(LKUITableView tableView, int index);
}
