namespace SuperBrowserCommonShared
{
    /// <summary>
    /// Host contract the shared code queries for app state, log folders and user identity. LogPath,
    /// TempLogPath and LogPathRoot are separate members, so callers should not derive one from
    /// another. GetClientLogPath takes a user id, so a log path can be resolved for a user other
    /// than UserId.
    /// </summary>
    public interface IAppHander
    {
        /// <summary>
        /// 应用是否退出
        /// </summary>
        bool IsAppExit { get; }

        /// <summary>
        /// 运行时间
        /// </summary>
        long RuningMSTime { get; }

        /// <summary>
        /// 日志目录
        /// </summary>
        string LogPath { get; }

        /// <summary>
        /// 临时日志目录
        /// </summary>
        string TempLogPath { get; }

        /// <summary>
        /// 日志目字
        /// </summary>
        string LogPathRoot { get; }

        /// <summary>
        /// 终端狗用户名
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// 用户Id
        /// </summary>
        string UserId { get; }

        /// <summary>
        /// 浏览器运行模式
        /// </summary>
        string BrowserRunModel { get; }

        /// <summary>
        /// 通知打印日志
        /// </summary>
        /// <param name="info"></param>
        void NotifyPrintLog(SuperBrowserCommonShared.Helpers.LogInfo info);

        /// <summary>
        /// 获取终端日志路径
        /// </summary>
        /// <param name="userId">狗用户ID</param>
        /// <returns></returns>
        string GetClientLogPath(string userId);
    }
}
