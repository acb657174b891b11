namespace ElteFen.ReportBases
{
	/// <summary>
	/// 数据字段单元格
	/// </summary>
	public class FieldItem : CellItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public FieldItem()
		{
		}


		/// <summary>
		/// 取得单元格值
		/// </summary>
		public override object GetValue(ItemBoundArgs e)
		{
			// The cast requires DataItem to be a DataRowView or null. Header and footer rows
			// outside grouping pass null and get an empty string.
			System.Data.DataRowView row = (System.Data.DataRowView)e.DataItem;
			if(row!=null)
				return GetFormatValue(row[Value.ToString()]);
			return "";
		}
	}
}
