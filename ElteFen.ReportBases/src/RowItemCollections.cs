using System;
using System.Collections;


namespace ElteFen.ReportBases
{
	/// <summary>
	/// 行项集合
	/// </summary>
	public class RowItemCollections : CollectionBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public RowItemCollections()
		{
		}

		/// <summary>
		/// 取得或设置指定位置的内容
		/// </summary>
		public RowItem this[int index] 
		{
			// The cast throws if a non-RowItem was placed through the untyped IList.
			get { return ((RowItem)List[index]); }
			set { List[index] = value; }
		}
		/// <summary>
		/// 添加项。
		/// </summary>
		public int Add(RowItem value) 
		{
			return List.Add(value);
		}
		/// <summary>
		/// 取回对象位置的索引
		/// </summary>
		public int IndexOf(RowItem value) 
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// 插入一项、
		/// </summary>
		public void Insert(int index, RowItem value) 
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// 移除指定对像
		/// </summary>
		public void Remove(RowItem value) 
		{
			List.Remove(value);
		}
		/// <summary>
		/// 判断对像是否存在
		/// </summary>
		public bool Contains(RowItem value) 
		{
			return List.Contains(value);
		}

		/// <summary>
		/// 创建对像
		/// </summary>
		public RowItem CreateItem()
		{
			// Creates the row and appends it, returning it so cells can be added.
			RowItem item = new RowItem();
			Add(item);
			return item;
		}
	}
}
