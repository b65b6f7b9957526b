namespace rennenex.report
{
	/// <summary>
	/// 页面纵横向 Portrait(默认)/Landscape
	/// </summary>
	public enum PageOrientation
	{
		/// <summary>
		/// Portrait is zero, matching the default the summary names.
		/// </summary>
		Portrait,
		Landscape
	}
}
