/*
 * Declares a business interface that exposes UI objects as a DataView.
 */
using System.Data;

using rennenex.business.common;

namespace rennenex.business.bi
{
	public interface UIObjectBI : DefaultUIObjectBI
	{
		DataView UIObjectDataView{get;}
	}
}
