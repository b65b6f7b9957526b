namespace HumanResource.Util
{
	/// <summary>
	/// EndtryoutType 的摘要说明。
	/// </summary>
	public class EndTryoutType
	{
		/// <summary>
		/// 继续试用
		/// </summary>
		public const string STAYTRYOUT ="继续试用";
		
		/// <summary>
		/// 予以定岗
		/// </summary>
		public const string CURRENT = "予以定岗";
		
		/// <summary>
		/// 辞退
		/// </summary>
		public const string STOP = "辞退";
		
		public EndTryoutType()
		{
		}

		/// <summary>
		/// Types holds the same three values in the same order as the constants above, so a change
		/// to one must be made in both.
		/// </summary>
		public static readonly string[] Types= {"继续试用", "予以定岗", "辞退"};
	}
}
