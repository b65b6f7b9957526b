namespace rennenex.report
{
	/// <summary>
	/// 布局方向
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// Vertical is zero, so an unset Direction is vertical.
		/// </summary>
		Vertical,//纵向
		Horizontal,//横向
	}
}
