// Namespaces that using lines of this part name and that nothing defines.
namespace rennenex.worksystembo { }
namespace rennenex.util.database { }
namespace rennenex.util.common { }
namespace rennenex.cacheinfo { }
namespace rennenex.hr.module { }
namespace rennenex.compsummarylib { }
namespace humanresource.business.entity { }
namespace salary.business.entity { }
namespace salary.business.common { }
namespace salary.hrinterface { }
namespace salary.module { }
namespace salary.SBOFactory { }
namespace salary.util.system { }
namespace HumanResource.PartPayment { }
