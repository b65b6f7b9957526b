// Account_deptBO 引用的命名空间 salary.business.vo.report（报表值对象），本部分中没有类
namespace salary.business.vo.report
{
}
