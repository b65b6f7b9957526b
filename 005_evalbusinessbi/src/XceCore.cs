// Stand-in for the Xce.Core library: the interface files name its namespaces in using lines, but
// nothing uses a type of it; these empty declarations let those lines compile.
namespace Xce.Core.DataAccess { }
namespace Xce.Core.Security { }
namespace Xce.Core.Utility { }
