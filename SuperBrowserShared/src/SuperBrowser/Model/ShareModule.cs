/*
 * Native module registered under the string returned by Name. DoShare passes its argument string
 * to WndowHelper.DoAliPay and resolves the promise with an object holding the returned code and
 * errMsg.
 */
using static SuperBrowserCommonShared.Native.CommonNativeIMP;
using SuperBrowserShared.Modules;

namespace SuperBrowser.Model
{
    public class ShareModule : BaseNativeModule
    {
        public ShareModule()
        {
        }

        public override string Name => "PayModule";

        [NativeMethod]
        public void DoShare(string args, IPromise promise)
        {
            WndowHelper.DoAliPay(args, (code, message) =>
            {
                var ret = new { code = code, errMsg = message };
                promise.Resolve(ret);
            });
        }
    }
}
