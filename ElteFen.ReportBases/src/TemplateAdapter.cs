using System.Data;

namespace ElteFen.ReportBases
{
	/// <summary>
	/// 模板基类
	/// </summary>
	public abstract class TemplateAdapter
	{
		private DataView mDataSource = null;
		/// <summary>
		/// 数据源
		/// </summary>
		public DataView DataSource
		{
			get{return mDataSource;}
			set{mDataSource = value;}
		}

		/// <summary>
		/// The sheet row counter is 1-based and advances by one for each bound row template.
		/// Callers read it after BindData to continue below.
		/// </summary>
		private int mRowIndex = 1;
		/// <summary>
		/// 行索引号
		/// </summary>
		public int RowIndex
		{
			get{return mRowIndex;}
			set{mRowIndex = value;}
		}

		/// <summary>
		/// 绑定事件
		/// </summary>
		public event EventItemBound ItemBound;

		/// <summary>
		/// 绑定数据源
		/// </summary>
		public void BindData()
		{
			OnBindData();
		}

		/// <summary>
		/// 实现绑定数据源
		/// </summary>
		protected abstract void OnBindData();

		/// <summary>
		/// 触发绑定数据事件
		/// </summary>
		protected virtual void OnItemBound(ItemBoundArgs e)
		{
			// With no subscriber, rows are still walked and totals still accumulate, but nothing
			// is written.
			if(ItemBound!=null)ItemBound(this,e);
		}
	}
}
