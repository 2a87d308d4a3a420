// Namespaces that using lines name and that hold no type.
namespace SuperBrowserCommonShared.Model
{
}

namespace SuperBrowserCommonShared.Config
{
}
