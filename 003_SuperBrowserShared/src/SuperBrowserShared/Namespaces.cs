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

namespace SuperBrowserShared.Framework
{
}

namespace SuperBrowserShared.Security
{
}

namespace SuperBrowserShared.Bridge.Search.ChargesLink
{
}

namespace SuperBrowserShared.Network.Base
{
}

namespace BuglyAgentAll
{
}

namespace SuperBrowserShared.Network.Public
{
}
