// Stand-in for GifImageView (Felipecsl.GifImageViewLibrary): an image view that plays a GIF. The
// bytes must be a GIF; nothing draws, so playing is a state.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Felipecsl.GifImageViewLibrary
{
    [Register ("com/felipecsl/gifimageview/library/GifImageView", DoNotGenerateAcw = true)]
    public class GifImageView : Android.Widget.ImageView
    {
        byte [] bytes;

        public GifImageView (Context context) : base (context) { }
        public GifImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

        public bool IsAnimating { get; private set; }

        public void SetBytes (byte [] bytes)
        {
            if (bytes == null || bytes.Length < 6 || bytes [0] != 'G' || bytes [1] != 'I' || bytes [2] != 'F')
                throw new Java.Lang.IllegalArgumentException ("Not a GIF");
            this.bytes = bytes;
        }

        public void StartAnimation ()
        {
            if (bytes != null)
                IsAnimating = true;
        }

        public void StopAnimation () => IsAnimating = false;
    }
}
