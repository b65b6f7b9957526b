using humanresource.business.bi;

namespace humanresource.business.bo{
	/// <summary>
	/// ItemObject 对象的业务逻辑类。
	/// </summary>
	public class ItemBO:DefaultItemBO,ItemBI{
		/// <summary>
		/// Adds no members; all behavior comes from DefaultItemBO.
		/// </summary>
		public ItemBO() {
		}
	}
}
