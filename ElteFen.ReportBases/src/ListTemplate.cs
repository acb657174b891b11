/*
 * Raises one bound row per header row with no data, then every template row for each record in
 * DataSource, marked as list data; RowIndex grows by one per raised row and ends past the last.
 */
namespace ElteFen.ReportBases
{
	/// <summary>
	/// 列表模板
	/// </summary>
	public class ListTemplate : TemplateAdapter
	{
		private RowItemCollections mListItems = new RowItemCollections();
		/// <summary>
		/// 列表模板
		/// </summary>
		public RowItemCollections ListItems
		{
			get{return mListItems;}
		}

		private RowItemCollections mHeard = new RowItemCollections();
		/// <summary>
		/// 表头
		/// </summary>
		public RowItemCollections Heard
		{
			get{return mHeard;}
		}

		/// <summary>
		/// 绑定数据源
		/// </summary>
		protected override void OnBindData()
		{
			
			ItemBoundArgs ds;
			foreach(RowItem ri in Heard)
			{
				ds = new ItemBoundArgs();
				ds.DataItem = null;
				ds.Row = ri;
				ds.RowIndex = RowIndex;
				OnItemBound(ds);
				RowIndex++;
			}

			// With 2 template rows and 3 records, 6 list rows are raised.
			for(int i = 0;i<DataSource.Count;i++)
			{
				foreach(RowItem ri in ListItems)
				{
					ds = new ItemBoundArgs();
					ds.DataItem = DataSource[i];
					ds.IsListItem = true;
					ds.Row = ri;
					ds.RowIndex = RowIndex;
					OnItemBound(ds);
					RowIndex++;
				}
			}
			
		}
	}
}
