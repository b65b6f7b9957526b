namespace humanresource.business.bi
{
	/// <summary>
	/// 保存 EquCard 列名的结构。
	/// </summary>
	public struct EquCardCnColumn
	{
		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.<br>
		/// The column identity is unique.
		/// </summary>
		public const string CARDNO = "CardNO";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string EMPLID = "EmplID";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string EMPLNAME = "EmplName";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string CARDTYPE = "CardType";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string CARDSTATUS = "CardStatus";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string CHGTYPENO = "ChgTypeNo";

		/// <summary>
		/// A constant string column name. The length of datetime is 8 byte.
		/// </summary>
		public const string BALANCEVALIDDATE = "BalanceValidDate";

		/// <summary>
		/// A constant string column name. The length of datetime is 8 byte.
		/// </summary>
		public const string VALIDDATE = "ValidDate";

		/// <summary>
		/// A constant string column name. The length of varChar is 255 byte.
		/// </summary>
		public const string PWS = "Pws";

		/// <summary>
		/// A constant string column name. The length of datetime is 8 byte.
		/// </summary>
		public const string OPERDATE = "OperDate";

		/// <summary>
		/// A constant string column name. The length of varChar is 30 byte.
		/// </summary>
		public const string OPERID = "OperId";

		/// <summary>
		/// A constant string column name. The length of int is 4 byte.
		/// </summary>
		public const string DRCARDTYPE = "DrCardType";

		/// <summary>
		/// A constant string column name. The length of int is 4 byte.
		/// </summary>
		public const string DRTEAMID = "DrTeamId";
        /// <summary>
        /// A constant string column name.discard date.
        /// </summary>
        public const string ENDDATE = "EndDate";

        /// <summary>
        /// Lists every column constant in declaration order. Code that walks Columns sees only the
        /// names listed here, so a new constant must also be added to this array. The Cn and En
        /// structs hold the same names, and the two arrays should stay in step.
        /// </summary>
        public static readonly string[] Columns = new string[] { CARDNO,EMPLID,EMPLNAME,CARDTYPE,CARDSTATUS,CHGTYPENO,BALANCEVALIDDATE,VALIDDATE,PWS,OPERDATE,OPERID,DRCARDTYPE,DRTEAMID,ENDDATE };
		
	}
}
