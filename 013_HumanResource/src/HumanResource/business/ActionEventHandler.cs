namespace humanresource.business
{
	/// <summary>
	/// 上载、下载等操作完成后的回调
	/// </summary>
	public delegate void ActionEventHandler(object sender, ActionEventArgs e);
}
