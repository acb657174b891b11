namespace ElteFen.ReportBases
{
	/// <summary>
	/// 绑定事件代理参数
	/// </summary>
	public class ItemBoundArgs
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemBoundArgs()
		{
		}


		/// <summary>
		/// The row template being bound. The same RowItem instance is reused for every data record.
		/// </summary>
		private RowItem mRow;
		/// <summary>
		/// 当前行项
		/// </summary>
		public RowItem Row
		{
			get{return mRow;}
			set{mRow = value;}
		}

		/// <summary>
		/// A DataRowView for list rows and for grouped header and footer rows, otherwise null.
		/// </summary>
		private object mDataItem;
		/// <summary>
		/// 绑定的数据
		/// </summary>
		public object DataItem
		{
			get{return mDataItem;}
			set{mDataItem = value;}
		}

		/// <summary>
		/// This is the sheet row number that GetCellAddress appends to the region.
		/// </summary>
		private int mRowIndex = 0;
		/// <summary>
		/// 当前行索引
		/// </summary>
		public int RowIndex
		{
			get{return mRowIndex;}
			set{mRowIndex = value;}
		}

		/// <summary>
		/// True only for rows raised from a list template's data loop. Running totals accumulate
		/// only when this is true.
		/// </summary>
		private bool mIsListItem = false;
		/// <summary>
		/// 是否是列表数据
		/// </summary>
		public bool IsListItem
		{
			get{return mIsListItem;}
			set{mIsListItem = value;}
		}
	}
}
