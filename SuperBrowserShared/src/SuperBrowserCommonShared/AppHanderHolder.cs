namespace SuperBrowserCommonShared
{
    /// <summary>
    /// Holds the host object the shared code asks for app state and log folders; null until the
    /// app calls Init.
    /// </summary>
    public static class AppHanderHolder
    {
        public static IAppHander Hander { get; private set; }

        public static void Init(IAppHander hander)
        {
            Hander = hander;
        }
    }
}
