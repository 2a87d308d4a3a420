using Android.App;

namespace SuperBrowser.VPNService
{
    /// <summary>
    /// Android服务控制
    /// </summary>
    interface IServiceControl
    {

        /// <summary>
        /// 获取服务
        /// </summary>
        /// <returns></returns>
        Android.App.Service getService();


        /// <summary>
        /// 启动服务
        /// </summary>
        void startService(string param);

        /// <summary>
        /// 关闭服务
        /// </summary>
        void stopService();

        /// <summary>
        /// 保护socket
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        bool vpnProtect(int socket);
    }
}
