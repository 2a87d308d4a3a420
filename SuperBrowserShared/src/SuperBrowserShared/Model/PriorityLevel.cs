/*
 * Priority ranks whose values rise: BACKGROUND 0, NORMAL 1, PRIORITY 2, MAX 1000000.
 */
namespace SuperBrowserShared.Model
{
    public enum PriorityLevel
    {
        MAX = 1000000,

        PRIORITY = 2,

        NORMAL = 1,

        BACKGROUND = 0
    }
}
