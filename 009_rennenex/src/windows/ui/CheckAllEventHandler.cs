namespace rennenex.windows.ui
{
	/// <summary>
	/// 树的全选或全不选完成后触发
	/// </summary>
	public delegate void CheckAllEventHandler(object sender, bool bChecked);
}
