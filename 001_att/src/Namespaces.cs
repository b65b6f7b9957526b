// Namespaces that using lines of this part name and that nothing defines.
namespace att.model { }
namespace att.common.function { }
namespace HR.Business { }
namespace selbezo.AI.DataAccess { }
namespace selbezo.BI { }
namespace rennenex.dataaccess { }
namespace rennenex.collection { }
