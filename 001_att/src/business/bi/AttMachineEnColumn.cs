namespace att.business.bi
{
	///<summary>
	/// 表[AttMachine]的英文类型值对象的字段名集。
	///</summary>
	public struct AttMachineEnColumn
	{
		public const string ATTMACHINEID = "attmachineid" ;
		public const string ATTMACHINENO = "attmachineno" ;
		public const string MACHINENAME = "machinename" ;
		public const string SPEC = "spec" ;
		public const string CONNECTTYPE = "connecttype" ;
		public const string IPADDRESS = "ipaddress" ;
		public const string SERIALPORT = "serialport" ;
		public const string DESCRIPTION = "description" ;
		public const string SDKTYPE = "sdktype" ;
		public const string COMMPWD = "commpwd" ;
		public const string ADSCRIPTION = "adscription" ;
		
		/// <summary>
		/// 属性名数组
		/// </summary>
		public static readonly string[] Columns = new string[] {
			/* 0 [attmachineid] 考勤机编号 */
			AttMachineEnColumn.ATTMACHINEID,
			/* 1 [attmachineno] 考勤机代码 */
			AttMachineEnColumn.ATTMACHINENO,
			/* 2 [machinename] 存放位置 */
			AttMachineEnColumn.MACHINENAME,
			/* 3 [spec] 考勤机型号 */
			AttMachineEnColumn.SPEC,
			/* 4 [connecttype] 通讯方式 */
			AttMachineEnColumn.CONNECTTYPE,
			/* 5 [ipaddress] IP地址 */
			AttMachineEnColumn.IPADDRESS,
			/* 6 [serialport] 序列号 */
			AttMachineEnColumn.SERIALPORT,
			/* 7 [description] 注册码 */
			AttMachineEnColumn.DESCRIPTION,
			/* 8 [sdktype] 接口类型 */
			AttMachineEnColumn.SDKTYPE,
			/* 9 [commpwd] 通讯密码 */
			AttMachineEnColumn.COMMPWD,
			/* 10 [adscription] 所属部门 */
			AttMachineEnColumn.ADSCRIPTION
		};
	}
}
