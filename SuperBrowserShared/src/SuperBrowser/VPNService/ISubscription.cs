namespace SuperBrowser.VPNService
{
    /// <summary>
    /// 订阅
    /// </summary>
    interface ISubscription
    {
        /// <summary>
        /// 取消订阅
        /// </summary>
        void unsubscribe();

        /// <summary>
        /// 是否已取消订阅
        /// </summary>
        /// <returns></returns>
        bool isUnsubscribed();
    }
}
