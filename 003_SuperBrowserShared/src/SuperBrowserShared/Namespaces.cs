// Namespaces that the first commit's using lines name and that hold no type yet.
namespace SuperBrowserMobileApp.Config
{
}

namespace SuperBrowserShared.Core
{
}

namespace SuperBrowserShared.Db
{
}

namespace SuperBrowserShared.Net
{
}

namespace SuperBrowserShared.SocketService
{
}
