// Stand-in for android.graphics: colours, and bitmaps as their size and the bytes they were
// decoded from (nothing draws: there is no screen). BitmapFactory reads the size from a PNG,
// GIF or JPEG header and answers null for anything else, as Android's does for data it cannot
// decode.
using System;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color (int argb) { this.argb = argb; }

        public Color (int r, int g, int b) : this (255, r, g, b) { }

        public Color (int a, int r, int g, int b) { argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }

        public byte A => (byte) (argb >> 24);
        public byte R => (byte) (argb >> 16);
        public byte G => (byte) (argb >> 8);
        public byte B => (byte) argb;

        public static Color Black => new Color (unchecked ((int) 0xff000000));
        public static Color White => new Color (-1);
        public static Color Red => new Color (unchecked ((int) 0xffff0000));
        public static Color Transparent => new Color (0);

        /// <summary>#RRGGBB or #AARRGGBB, as Android's Color.parseColor.</summary>
        public static Color ParseColor (string colorString)
        {
            // Colour names such as "red", which Android's parseColor accepts, throw here.
            if (colorString == null || colorString.Length < 7 || colorString [0] != '#')
                throw new Java.Lang.IllegalArgumentException ("Unknown color");
            var value = long.Parse (colorString.Substring (1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (colorString.Length == 7)
                value |= 0xff000000;
            else if (colorString.Length != 9)
                throw new Java.Lang.IllegalArgumentException ("Unknown color");
            return new Color (unchecked ((int) value));
        }

        public static implicit operator int (Color color) => color.argb;

        public override string ToString () => "#" + argb.ToString ("x8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    [Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap (int width, int height, byte [] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public int Width { get; }

        public int Height { get; }

        internal byte [] Data { get; }

        public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // Only the right and bottom edges are checked. Android also rejects a negative x or y
            // and a width or height of zero or less.
            if (x + width > source.Width || y + height > source.Height)
                throw new Java.Lang.IllegalArgumentException ("x + width must be <= bitmap.width()");
            float sx = m?.ScaleX ?? 1, sy = m?.ScaleY ?? 1;
            // The result keeps all of the source's bytes, so Compress writes the whole source
            // image, however it was cropped or scaled.
            return new Bitmap ((int) Math.Round (width * sx), (int) Math.Round (height * sy), source.Data);
        }

        /// <summary>Writes the image it was decoded from.</summary>
        public bool Compress (CompressFormat format, int quality, Stream stream)
        {
            // Format and quality are ignored: a JPEG or GIF source is written as its own bytes
            // even when PNG is asked for.
            stream.Write (Data, 0, Data.Length);
            return true;
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat () { }
            public static readonly CompressFormat Png = new CompressFormat ();
        }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
        {
            var bytes = new byte [length];
            Array.Copy (data, offset, bytes, 0, length);
            var size = Size (bytes);
            return size == null ? null : new Bitmap (size.Value.w, size.Value.h, bytes);
        }

        public static Bitmap DecodeStream (Stream stream)
        {
            var memory = new MemoryStream ();
            stream.CopyTo (memory);
            var bytes = memory.ToArray ();
            return DecodeByteArray (bytes, 0, bytes.Length);
        }

        static (int w, int h)? Size (byte [] b)
        {
            int Be16 (int i) => b [i] << 8 | b [i + 1];
            int Be32 (int i) => b [i] << 24 | b [i + 1] << 16 | b [i + 2] << 8 | b [i + 3];
            if (b.Length >= 24 && b [0] == 0x89 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G')
                return (Be32 (16), Be32 (20));
            if (b.Length >= 10 && b [0] == 'G' && b [1] == 'I' && b [2] == 'F')
                return (b [6] | b [7] << 8, b [8] | b [9] << 8);
            if (b.Length >= 4 && b [0] == 0xff && b [1] == 0xd8) {
                for (int i = 2; i + 9 < b.Length;) {
                    if (b [i] != 0xff)
                        return null;
                    int marker = b [i + 1];
                    if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc)
                        return (Be16 (i + 7), Be16 (i + 5));
                    i += 2 + Be16 (i + 2);
                }
            }
            return null;
        }
    }

    [Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        internal float ScaleX { get; private set; } = 1;
        internal float ScaleY { get; private set; } = 1;

        public bool PostScale (float sx, float sy)
        {
            ScaleX *= sx;
            ScaleY *= sy;
            return true;
        }
    }

    [Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
    }

    [Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
    }

    [Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public Rect (int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }
}

namespace Android.Graphics.Drawables
{
    [Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; set; }

        public virtual void Draw (Canvas canvas) { }
    }

    [Register ("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
    public class GradientDrawable : Drawable
    {
        public int Color { get; private set; }

        public float CornerRadius { get; private set; }

        public void SetColor (int argb) => Color = argb;

        public void SetCornerRadius (float radius) => CornerRadius = radius;
    }
}
