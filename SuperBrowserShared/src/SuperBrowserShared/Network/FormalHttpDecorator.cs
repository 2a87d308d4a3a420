using System;

namespace SuperBrowserShared.Network
{
    /// <summary>
    /// The decorator of the COMM, SEMS and SSOS APIs: the shared decoration of BaseHttpDecorator
    /// against the API's base URL, with the request body sent as it is.
    /// </summary>
    public class FormalHttpDecorator : BaseHttpDecorator
    {
        public FormalHttpDecorator(Func<string> getUrlFunc) : base(getUrlFunc) { }
    }
}
