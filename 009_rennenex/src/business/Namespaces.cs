// 009 的接口文件引用的命名空间，其中没有类型。
namespace rennenex.business.bidao
{
}

namespace rennenex.business.design
{
}
