namespace rennenex.report
{
	/// <summary>
	/// 布局时垂直对齐的定义
	/// </summary>
	public enum VerticalAlignment
	{
		/// <summary>
		/// Top is zero, so an unset value aligns to the top.
		/// </summary>
		Top,
		Middle,
		Bottom
	}
}
