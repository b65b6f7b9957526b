// Namespaces that using lines of this part name and that nothing it references defines.
namespace HRBusiness { }
namespace attsystem.forms { }
