using System;
using System.Collections;

namespace ElteFen.ReportBases
{
	/// <summary>
	/// 单元格集合
	/// </summary>
	public class CellItemCollections : CollectionBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CellItemCollections()
		{
		}
		/// <summary>
		/// 取得或设置指定位置的内容
		/// </summary>
		public CellItem this[int index] 
		{
			get { return ((CellItem)List[index]); }
			set { List[index] = value; }
		}
		/// <summary>
		/// 添加单元格
		/// </summary>
		public int Add(CellItem value) 
		{
			return List.Add(value);
		}
		/// <summary>
		/// 取回对象位置的索引
		/// </summary>
		public int IndexOf(CellItem value) 
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// 插入一项、
		/// </summary>
		public void Insert(int index, CellItem value) 
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// 移除指定对像
		/// </summary>
		public void Remove(CellItem value) 
		{
			List.Remove(value);
		}
		/// <summary>
		/// 判断对像是否存在
		/// </summary>
		public bool Contains(CellItem value) 
		{
			return List.Contains(value);
		}


		/// <summary>
		/// 普通单元格
		/// </summary>
		public CellItem CreateCell()
		{
			// Region and value are left null. The caller must set Region before GetCellAddress is
			// used, or Split throws.
			return CreateCell(null, null);
		}
		/// <summary>
		/// 普通单元格
		/// </summary>
		public CellItem CreateCell(string range, object value)
		{
			// Every factory both builds the cell and appends it to this collection, so calling one
			// twice adds two cells.
			CellItem item = new CellItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}

		/// <summary>
		/// 数据字段单元格
		/// </summary>
		public FieldItem CreateFieldCell()
		{
			// The field name for a field cell is taken from Value, so it must be set before
			// binding.
			return CreateFieldCell(null, null);
		}
		/// <summary>
		/// 数据字段单元格
		/// </summary>
		public FieldItem CreateFieldCell(string range, object value)
		{
			FieldItem item = new FieldItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}

		/// <summary>
		/// 数量统计单元格
		/// </summary>
		public StatisticalItem CreateCount()
		{
			// Returns the base type so the footer can treat all running totals alike through
			// SetValue and Clear.
			return CreateCount(null, null);
		}
		/// <summary>
		/// 数量统计单元格
		/// </summary>
		public StatisticalItem CreateCount(string range, object value)
		{
			// For a count cell, Value is not read when counting.
			CountItem item = new CountItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}

		/// <summary>
		/// 求和单元格
		/// </summary>
		public StatisticalItem CreateSum()
		{
			return CreateSum(null, null);
		}
		/// <summary>
		/// 求和单元格
		/// </summary>
		public StatisticalItem CreateSum(string range, object value)
		{
			// Value holds the column name to sum, not a starting total.
			SumItem item = new SumItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}
		/// <summary>
		/// 求平均值单元格
		/// </summary>
		public StatisticalItem CreateAvg()
		{
			return CreateAvg(null, null);
		}
		/// <summary>
		/// 求平均值单元格
		/// </summary>
		public StatisticalItem CreateAvg(string range, object value)
		{
			// Value holds the column name to average.
			AvgItem item = new AvgItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}

		/// <summary>
		/// 最大值单元格
		/// </summary>
		public StatisticalItem CreateMax()
		{
			return CreateMax(null, null);
		}
		/// <summary>
		/// 最大值单元格
		/// </summary>
		public StatisticalItem CreateMax(string range, object value)
		{
			// Value holds the column name whose largest value is kept.
			MaxItem item = new MaxItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}
		/// <summary>
		/// 最小值单元格
		/// </summary>
		public StatisticalItem CreateMin()
		{
			return CreateMin(null, null);
		}
		/// <summary>
		/// 最小值单元格
		/// </summary>
		public StatisticalItem CreateMin(string range, object value)
		{
			// Value holds the column name whose smallest value is kept.
			MinItem item = new MinItem();
			item.Region = range;
			item.Value = value;
			Add(item);
			return item;
		}



	}
}
