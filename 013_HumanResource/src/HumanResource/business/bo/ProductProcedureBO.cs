namespace humanresource.business.bo
{
	/// <summary>
	/// ProductProcedureBO 产品工序业务对象
	/// </summary>
	public class ProductProcedureBO : DefaultProductProcedureBO
	{
	}
}
