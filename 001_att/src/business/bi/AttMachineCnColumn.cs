namespace att.business.bi
{
	///<summary>
	/// 表[AttMachine]的中文类型值对象的字段名集。
	///</summary>
	public struct AttMachineCnColumn
	{
		public const string ATTMACHINEID = "考勤机编号" ;
		public const string ATTMACHINENO = "考勤机代码" ;
		public const string MACHINENAME = "存放位置" ;
		public const string SPEC = "考勤机型号" ;
		public const string CONNECTTYPE = "通讯方式" ;
		public const string IPADDRESS = "IP地址" ;
		public const string SERIALPORT = "序列号" ;
		public const string DESCRIPTION = "注册码" ;
		public const string SDKTYPE = "接口类型" ;
		public const string COMMPWD = "通讯密码" ;
		public const string ADSCRIPTION = "所属部门" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attmachineid] 考勤机编号 */
			AttMachineCnColumn.ATTMACHINEID,
			/* 1 [attmachineno] 考勤机代码 */
			AttMachineCnColumn.ATTMACHINENO,
			/* 2 [machinename] 存放位置 */
			AttMachineCnColumn.MACHINENAME,
			/* 3 [spec] 考勤机型号 */
			AttMachineCnColumn.SPEC,
			/* 4 [connecttype] 通讯方式 */
			AttMachineCnColumn.CONNECTTYPE,
			/* 5 [ipaddress] IP地址 */
			AttMachineCnColumn.IPADDRESS,
			/* 6 [serialport] 序列号 */
			AttMachineCnColumn.SERIALPORT,
			/* 7 [description] 注册码 */
			AttMachineCnColumn.DESCRIPTION,
			/* 8 [sdktype] 接口类型 */
			AttMachineCnColumn.SDKTYPE,
			/* 9 [commpwd] 通讯密码 */
			AttMachineCnColumn.COMMPWD,
			/* 10 [adscription] 所属部门 */
			AttMachineCnColumn.ADSCRIPTION
		};
	}
}
