using System;
using System.Data;
namespace ElteFen.ReportBases
{
	/// <summary>
	/// 统计项控件基类
	/// </summary>
	public abstract class StatisticalItem : CellItem
	{

		/// <summary>
		/// 绑定数据
		/// </summary>
		public abstract void SetValue(ItemBoundArgs e);

		/// <summary>
		/// 清除数据
		/// </summary>
		public abstract void Clear();
	}

	/// <summary>
	/// 数量统计单元格
	/// </summary>
	public class CountItem : StatisticalItem
	{
		/// <summary>
		/// Counts list rows, including those whose field is null.
		/// </summary>
		private int _Count = 0;
		

		#region 公共方法
		/// <summary>
		/// 绑定数据
		/// </summary>
		public override void SetValue(ItemBoundArgs e)
		{
			if(e.IsListItem)
				_Count++;
		}

		/// <summary>
		/// 取得单元格的值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			return GetFormatValue(_Count);
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		public override void Clear()
		{
			_Count = 0;
		}
		#endregion

	}

	/// <summary>
	/// 求和单元格
	/// </summary>
	public class SumItem : StatisticalItem
	{
		private double _Sum = 0;

		#region 公共方法
		/// <summary>
		/// 绑定数据
		/// </summary>
		public override void SetValue(ItemBoundArgs e)
		{
			if(e.IsListItem)
			{
				DataRowView row = (DataRowView)e.DataItem;
				// DBNull values are skipped. Any other value must parse as a double under the
				// current culture, or double.Parse throws.
				if(row!=null && row[Value.ToString()]!=System.DBNull.Value)
				{
					_Sum +=double.Parse(row[Value.ToString()].ToString());
				}
			}
		}

		/// <summary>
		/// 取得单元格的值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			return GetFormatValue(_Sum);
		}

		/// <summary>
		/// 清除数据
		/// </summary> 
		public override void Clear()
		{
			_Sum = 0;
		}
		#endregion

	}
	/// <summary>
	/// 求平均值单元格
	/// </summary>
	public class AvgItem : StatisticalItem
	{
		private int _Count = 0;
		private double _Sum = 0;

		#region 公共方法
		/// <summary>
		/// 绑定数据
		/// </summary>
		public override void SetValue(ItemBoundArgs e)
		{
			if(e.IsListItem)
			{
				DataRowView row = (DataRowView)e.DataItem;
				// Only rows whose value is added are counted. For example, values 4, DBNull and
				// 8 give a sum of 12 over a count of 2, so the average is 6.
				if(row!=null && row[Value.ToString()]!=System.DBNull.Value)
				{
					_Sum +=double.Parse(row[Value.ToString()].ToString());
					_Count++;
				}
			}		
		}

		/// <summary>
		/// 取得单元格的值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			// With no list rows, 0.0/0 yields NaN rather than throwing.
			return GetFormatValue(_Sum/_Count);
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		public override void Clear()
		{
			_Count = 0;
			_Sum = 0;
		}
		#endregion

	}
	/// <summary>
	/// 最大值单元格
	/// </summary>
	public class MaxItem : StatisticalItem
	{
		private double _Max;
		private bool _HasValue = false;
		#region 公共方法

		/// <summary>
		/// 绑定数据
		/// </summary>
		public override void SetValue(ItemBoundArgs e)
		{
			if(e.IsListItem)
			{
				DataRowView row = (DataRowView)e.DataItem;
				if(row!=null && row[Value.ToString()]!=System.DBNull.Value)
				{
					// _HasValue lets the first value win even if it is negative. Without it, a max
					// over all-negative data would stay at 0.
					if(!_HasValue || _Max < double.Parse(row[Value.ToString()].ToString()))
					{
						_Max =double.Parse(row[Value.ToString()].ToString());
						_HasValue = true;
					}
				}
			}		
		}

		/// <summary>
		/// 取得单元格的值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			// With no values seen, this returns 0.
			return GetFormatValue(_Max);
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		public override void Clear()
		{
			// Clear must run between groups, or totals carry over into the next group.
			_Max = 0;
			_HasValue = false;
		}
		#endregion

	}

	/// <summary>
	/// 最小值单元格
	/// </summary>
	public class MinItem : StatisticalItem
	{
		private double _Min;
		private bool _HasValue = false;
		#region 公共方法

		/// <summary>
		/// 绑定数据
		/// </summary>
		public override void SetValue(ItemBoundArgs e)
		{
			if(e.IsListItem)
			{
				DataRowView row = (DataRowView)e.DataItem;
				if(row!=null && row[Value.ToString()]!=System.DBNull.Value)
				{
					// The first value seeds the minimum, so a default of 0 is never compared
					// against positive data.
					if(!_HasValue || _Min > double.Parse(row[Value.ToString()].ToString()))
					{
						_Min =double.Parse(row[Value.ToString()].ToString());
						_HasValue = true;
					}
				}
			}	
		}

		/// <summary>
		/// 取得单元格的值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			return GetFormatValue(_Min);
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		public override void Clear()
		{
			_Min = 0;
			_HasValue = false;
		}
		#endregion

	}
}
