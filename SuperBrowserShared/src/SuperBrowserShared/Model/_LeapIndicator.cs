namespace SuperBrowserShared.Model
{
    /// <summary>
    /// Members take values 0 to 3 in declaration order, which matches the two-bit codes in the
    /// comments.
    /// </summary>
    public enum _LeapIndicator
    {
        /// <summary>
        /// 00 ( 0) 无警告
        /// </summary>
        NoWarning,

        /// <summary>
        /// 01 ( 1) 在最后一分钟属于 61 秒表.
        /// </summary>
        LastMinute61,

        /// <summary>
        /// 10 ( 2) 在最后一分钟属于 59 秒表．
        /// </summary>
        LastMinute59,

        /// <summary>
        /// 11 ( 3) 警报条件 (时钟异常).
        /// </summary>
        Alarm
    }
}
