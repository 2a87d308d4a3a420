using Android.Content;

namespace SuperBrowser.Helpers
{
    /// <summary>Density-independent pixels (dp) and screen pixels (px), by the context's screen density.</summary>
    public class AndroidHelper
    {
        public static int DipToPx(Context context, float dpValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            return (int)(dpValue * scale + 0.5f);
        }

        public static int PxToDip(Context context, float pxValue)
        {
            float scale = context.Resources.DisplayMetrics.Density;
            return (int)(pxValue / scale + 0.5f);
        }
    }
}
