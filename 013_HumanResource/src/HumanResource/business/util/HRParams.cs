namespace humanresource.business.util
{
	/// <summary>
	/// HRParams 的摘要说明。
	/// </summary>
	public struct HRParams
	{
		/// <summary>
		/// Starts null and is one static value shared by all callers.
		/// </summary>
		public static string LIMITEDNUMBER = null;
	}
}
