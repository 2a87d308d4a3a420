namespace SuperBrowserShared.Model
{
    /// <summary>
    /// Unspecified is 0 because of declaration order, so it is also the default value.
    /// </summary>
    public enum _Stratum
    {
        /// <summary>
        /// （不可用的层0, 无权又没有登记，连接可抛弃）
        /// 分层：0 未定义或不可用
        /// </summary>
        Unspecified,

        /// <summary>
        /// (最大权威时间源，网络时间服务器)
        /// 分层：1 特大权威的时间源、原始的资源服
        /// (PDU 中的4个八位位组的参考字段含有字母数字标识，主要用于 USNO 和外国站)
        /// </summary>
        PrimaryReference,

        /// <summary>
        /// （客户机可选择的副本文件）
        /// </summary>
        SecondaryReference,

        /// <summary>
        /// 保留，无用的
        /// </summary>
        Reserved
    }
}
