/*
 * Checks the SetValue extension on JObject. A dotted path such as proxy.port creates the missing
 * nested proxy object and stores the token inside it, while a plain name sets a top-level
 * property.
 */
using Newtonsoft.Json.Linq;
using SuperBrowserCommonShared.Helpers;
using Xunit;

namespace SuperBrowser.Tests
{
    /// <summary>Extensions: the JSON helpers of the logic.</summary>
    public class JsonExtensionsTests
    {
        [Fact]
        public void SetValueStoresAValueTokenReadFromAnotherObjectAlongItsPath ()
        {
            var source = JObject.Parse ("{\"port\":15520,\"name\":\"store\"}");
            var target = new JObject ();
            // The target is empty, so the proxy object does not exist yet and must be created on
            // the way to port.
            target.SetValue ("proxy.port", source ["port"]);
            target.SetValue ("name", source ["name"]);
            Assert.Equal (15520, target ["proxy"].Value<int> ("port"));
            Assert.Equal ("store", target.Value<string> ("name"));
        }
    }
}
