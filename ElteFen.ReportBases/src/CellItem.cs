/*
 * Describes one report cell: a region, a value, an optional format string and a style.
 * GetCellAddress fixes the region to one row, and GetValue returns the value, formatted when
 * Format is set; subclasses override GetValue.
 */
using System;

namespace ElteFen.ReportBases
{
	/// <summary>
	/// 单元格控件
	/// </summary>
	public class CellItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public CellItem()
		{
		}

	
		private string mFormat;
		/// <summary>
		/// 格式化字符，同字符串的格式化
		/// </summary>
		public string Format
		{
			get{return mFormat;}
			set{mFormat = value;}
		}

		private string mRegion;
		/// <summary>
		/// 单元格区域，如A1:B2 包含A1到B1,A1到B2,A2到B1,A2到B2
		/// </summary>
		public string Region
		{
			get{return mRegion;}
			set{mRegion = value;}
		}

		private ItemStyle mStyle = new ItemStyle();
		/// <summary>
		/// 样式
		/// </summary>
		public ItemStyle Style
		{
			get{return mStyle;}
		}

		
		private object mValue = "";
		/// <summary>
		/// 值，可以为字符串，也可以为数字
		/// </summary>
		public object Value
		{
			get{return mValue;}
			set{mValue = value;}
		}

		/// <summary>
		/// 取得实际的单元格
		/// </summary>
		public string GetCellAddress(int rowindex)
		{
			//取得地址
			string[] addrs = Region.Split(':');
			// Each part of Region gets the row number appended, so Region "A:C" with rowindex 5
			// gives "A5:C5" and Region "B" gives "B5".
			if(addrs.Length>1)
			{
				return addrs[0] + rowindex + ":" + addrs[1] + rowindex;
			}
			else
			{
				return addrs[0] + rowindex;
			}
		}

		/// <summary>
		/// 取得单元格值
		/// </summary>
		public virtual object GetValue(ItemBoundArgs e)
		{
			if(Value==null)return "";
			return GetFormatValue(Value);
		}
		protected object GetFormatValue(object value)
		{
			// A null or empty Format returns the value untouched.
			if(Format!=null && Format!="")
				return string.Format(Format,value);
			return value;
		}
	}
}
