namespace humanresource.business.bo
{
	/// <summary>
	///	BuMenBO 的摘要说明。
	/// </summary>
	public class BuMenBO : DefaultBuMenBO
	{
		/// <summary>
		/// Adds nothing of its own; all behaviour comes from DefaultBuMenBO.
		/// </summary>
		public BuMenBO()
		{ 
		}		
	}
}
