namespace rennenex.mobile
{
	/// <summary>
	/// 手机软件接口,建议使用此接口供其它模块使用功能
	///建议使用者在使用此控件前调用Connect()函数,此函数返回是否连接成功
	/// </summary>
	public interface ISmsProvider
	{
		/// <summary>
	  /// 连接手机
	  /// </summary>
	  bool Connect();
		/// <summary>
	  /// 断开手机
	  /// </summary>
	  void Disconnect();

		/// <summary>
	  /// 发送短信文本到某号
	  /// </summary>
	  bool SendText(string strnumber,string strtext);
		/// <summary>
	  /// 接口端口号
	  /// </summary>
	  int ComPort {get;set;}
		/// <summary>
		/// 手机/软件类型,如:摩托罗拉 M73i
		/// </summary>
		string MobileType { get;}
	}
}
