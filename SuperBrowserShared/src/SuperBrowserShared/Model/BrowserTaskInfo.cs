namespace SuperBrowserShared.Model
{
    /// <summary>
    /// The outcome of one launch's preparation tasks (the store's proxy, its black and white
    /// list), which run side by side; a task that fails sets state to State.fail.
    /// </summary>
    public class BrowserTaskInfo
    {
        public static class State
        {
            /// <summary>A preparation task failed, so the browser is not started.</summary>
            public const int fail = 5;
        }

        public int state;
    }
}
