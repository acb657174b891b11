namespace ElteFen.ReportBases
{
	/// <summary>
	/// 表格中的一行子项
	/// </summary>
	public class RowItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public RowItem()
		{
		}


		/// <summary>
		/// There is no setter, so cells are added through the factory methods on this collection.
		/// </summary>
		private CellItemCollections mCells = new CellItemCollections();
		/// <summary>
		/// 行项中包含的单元格。
		/// </summary>
		public CellItemCollections Cells
		{
			get{return mCells;}
		}
	}
}
