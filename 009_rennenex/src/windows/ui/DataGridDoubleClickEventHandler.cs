namespace rennenex.windows.ui
{
	/// <summary>
	/// 双击表格中的一行时触发，rowId为行号
	/// </summary>
	public delegate void DataGridDoubleClickEventHandler(int rowId);
}
