namespace rennenex.business
{
	/// <summary>
	/// 业务对象出错时触发的事件。
	/// </summary>
	public delegate void BusinessErrorEventHandler(object sender, BusinessErrorEventArgs e);
}
