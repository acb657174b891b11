using System;
using System.Data;

namespace ElteFen.ReportBases
{
	/// <summary>
	/// 印刷文档
	/// </summary>
	public class PrintDocument: TemplateAdapter
	{
		#region 属性

		private RowItemCollections mFooter = new RowItemCollections();
		/// <summary>
		/// 底表
		/// </summary>
		public RowItemCollections Footer
		{
			get{return mFooter;}
		}

		private RowItemCollections mHeard = new RowItemCollections();
		/// <summary>
		/// 表头
		/// </summary>
		public RowItemCollections Heard
		{
			get{return mHeard;}
		}
		private TemplateAdapter mListTemplate;
		/// <summary>
		/// 列表项
		/// </summary>
		public TemplateAdapter ListTemplate
		{
			get{return mListTemplate;}
			set{mListTemplate = value;}
		}
		#endregion

		#region 公共方法
		/// <summary>
		/// 绑定数据
		/// </summary>
		protected override void OnBindData()
		{
			ItemBoundArgs ds;
			// Totals start again on each bind, so binding the document again does not add to the
			// last bind's totals.
			foreach(RowItem ri in Footer)
			{
				foreach(CellItem cell in ri.Cells)
				{
					if(cell is StatisticalItem)
						((StatisticalItem)cell).Clear();
				}
			}
			foreach(RowItem ri in Heard)
			{
				ds = new ItemBoundArgs();
				ds.DataItem = null;
				ds.Row = ri;
				ds.RowIndex = RowIndex;
				OnItemBound(ds);
				RowIndex++;
			}
			// The list template's events are routed through this document, so footer totals see
			// each list row before the writer does.
			if(mListTemplate!=null)
			{
				// The handler is removed before it is added, so binding the same document again
				// raises each list row once.
				mListTemplate.ItemBound-=new EventItemBound(DataItemBound);
				mListTemplate.ItemBound+=new EventItemBound(DataItemBound);
				mListTemplate.DataSource = DataSource;
				// The row counter is handed over and then read back, so footer rows continue
				// directly below the list.
				mListTemplate.RowIndex = RowIndex;
				mListTemplate.BindData();
				RowIndex = mListTemplate.RowIndex;
			}
			foreach(RowItem ri in Footer)
			{
				ds = new ItemBoundArgs();
				ds.DataItem = null;
				ds.Row = ri;
				ds.RowIndex = RowIndex;
				OnItemBound(ds);
				RowIndex++;
			}
		}

		/// <summary>
		/// 数据项绑定
		/// </summary>
		protected virtual void DataItemBound(object source,ItemBoundArgs e)
		{
			OnItemBound(e);
		}

		/// <summary>
		/// 触发绑定事件
		/// </summary>
		protected override void OnItemBound(ItemBoundArgs e)
		{
			// Totals are updated before subscribers run. A footer cell that reads its total later
			// sees all list rows bound so far.
			if(e.IsListItem)
			{
				foreach(RowItem row in Footer)
				{
					foreach(CellItem cell in row.Cells)
					{
						StatisticalItem item = cell as StatisticalItem;
						if(item!=null)
							item.SetValue(e);
					}
				}
			}
			base.OnItemBound (e);
		}
		#endregion

	}


	/// <summary>
	/// 分组报表
	/// </summary>
	public class GroupTemplate : PrintDocument
	{

		#region 属性
		private System.Collections.IList mGroupFields = new System.Collections.ArrayList();
		/// <summary>
		/// 分组字段
		/// </summary>
		public System.Collections.IList GroupFields
		{
			get{return mGroupFields;}
		}
		#endregion

		#region 变量

		/// <summary>
		/// 分组项
		/// </summary>
		protected System.Collections.Hashtable _GroupItems = new System.Collections.Hashtable();

		internal class GroupItem
		{
			private int mParentIndex = 0;
			public int ParentIndex
			{
				get{return mParentIndex;}
				set{mParentIndex = value;}
			}

			private string mFilter;
			public string Filter
			{
				get{return mFilter;}
				set{mFilter = value;}
			}
			public DataView GetSource(DataView source)
			{
				// The group's rows are those of the source view, under its own RowFilter and Sort.
				string filter = Filter;
				if(source.RowFilter!=null && source.RowFilter!="")
					filter = "(" + source.RowFilter + ") and (" + Filter + ")";
				return new DataView(source.Table, filter, source.Sort, source.RowStateFilter);
			}

		}
		

		#endregion
		#region 公共方法

		/// <summary>
		/// 绑定数据
		/// </summary>
		protected override void OnBindData()
		{
			// Groups are found again from DataSource on each bind.
			_GroupItems.Clear();
			analyseData();

			ItemBoundArgs ds;
			GroupItem item = null;
			if(ListTemplate!=null)
			{
				ListTemplate.ItemBound-=new EventItemBound(DataItemBound);
				ListTemplate.ItemBound+=new EventItemBound(DataItemBound);
			}
			// Groups are bound in the order in which they first appear in DataSource.
			System.Collections.SortedList groupKeys = new System.Collections.SortedList();
			foreach(GroupItem group in _GroupItems.Values)
				groupKeys.Add(group.ParentIndex, group.Filter);
			foreach(object filter in groupKeys.Values)
			{
				item = (GroupItem)_GroupItems[filter];
				foreach(RowItem ri in Heard)
				{
					ds = new ItemBoundArgs();
					// Group headers and footers bind to the first record of their group, so field
					// cells there show that record's values.
					ds.DataItem = DataSource[item.ParentIndex];
					ds.Row = ri;
					ds.RowIndex = RowIndex;
					OnItemBound(ds);
					RowIndex++;
				}

				if(ListTemplate!=null)
				{
					ListTemplate.DataSource = item.GetSource(DataSource);
					ListTemplate.RowIndex = RowIndex;
					ListTemplate.BindData();
					RowIndex = ListTemplate.RowIndex;
				}

				foreach(RowItem ri in Footer)
				{
					ds = new ItemBoundArgs();
					ds.DataItem = DataSource[item.ParentIndex];
					ds.Row = ri;
					ds.RowIndex = RowIndex;
					OnItemBound(ds);
					RowIndex++;
					// Totals are cleared after the footer row is raised, so each group's footer
					// shows only that group's rows.
					foreach(CellItem cell in ri.Cells)
					{
						if(cell is StatisticalItem)
							((StatisticalItem)cell).Clear();
					}
				}
			}
		}

		/// <summary>
		/// 数据项绑定
		/// </summary>
		protected override void DataItemBound(object source, ItemBoundArgs e)
		{
			base.DataItemBound (source, e);
		}
		#endregion

		#region 私有方法

		/// <summary>
		/// 解析数据
		/// </summary>
		private void analyseData()
		{
			string filter;
			DataRowView drv;
			for(int i = 0;i<DataSource.Count;i++)
			{
				filter = null;
				drv = DataSource[i];
				foreach(string fieldname in GroupFields)
				{
					// Single quotes are doubled so the value can sit inside a quoted RowFilter
					// literal. For example, O'Neil becomes 'O''Neil'.
					string fieldvalue = drv[fieldname].ToString().Replace("'", "''");
					// A DBNull value is matched with "is null", as no literal equals it.
					string condition = fieldname + "='" + fieldvalue + "'";
					if(drv[fieldname]==System.DBNull.Value)
						condition = fieldname + " is null";
					if(filter==null)
						filter = condition;
					else
						filter = filter + " and " + condition;
				
				}
				// The filter text is also the key, so records with equal group values share one
				// group. With no group fields, the key is null and Hashtable.Add throws.
				if(!_GroupItems.ContainsKey(filter))
				{
					GroupItem item = new GroupItem();
					item.ParentIndex = i;
					item.Filter = filter;
					_GroupItems.Add(filter,item);
				}
					
			}
		}
		#endregion
	}
}
