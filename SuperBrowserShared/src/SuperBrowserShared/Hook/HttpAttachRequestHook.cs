namespace SuperBrowserShared.Hook
{
    /// <summary>
    /// The hook class the HTTP decorators import with using static; nothing of it is called.
    /// </summary>
    public static class HttpAttachRequestHook
    {
    }
}
