namespace ElteFen.ReportBases
{
	/// <summary>
	/// 行项绑定事件代理
	/// </summary>
	public delegate void EventItemBound(object source, ItemBoundArgs e);
}
