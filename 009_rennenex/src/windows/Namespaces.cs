// 014 的窗体引用的命名空间，其中没有类型。
namespace rennenex.windows.util
{
}

namespace rennenex.windows.resource
{
}
