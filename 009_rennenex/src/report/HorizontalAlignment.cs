namespace rennenex.report
{
	/// <summary>
	/// 布局时水平对齐的定义
	/// </summary>
	public enum HorizontalAlignment
	{
		/// <summary>
		/// Left is zero and so the default; Windows Forms has a type with this name.
		/// </summary>
		Left,
		Right,
		Center
	}
}
