// Namespaces that using lines name but that hold no type.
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
