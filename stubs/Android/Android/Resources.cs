// Stand-in for android.content.res and android.util: the app's resources. The app's R class is
// the one its [assembly: ResourceDesigner] line names; it maps ids to names. Strings and colors
// come from Resources/values/*.xml and layouts from Resources/layout/NAME.xml (the app's build
// copies Resources/ next to its assembly, as it would go into the APK). A layout makes one view
// per element: an Android tag gives the stand-in's class, a full class name the app's own
// class, made through its (Context, IAttributeSet) constructor; android:id gives the view its id.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Content.Res
{
    [Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources ();

        Resources () { }

        /// <summary>The screen this stand-in plays: 1080 × 1920 pixels at 3 pixels a dp.</summary>
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3, ScaledDensity = 3, DensityDpi = 480 };

        /// <summary>
        /// Only Resources/values is read, never qualified folders such as values-fr or
        /// values-night, so the device configuration never picks another text; Android chooses the
        /// best-matching folder.
        /// </summary>
        public string GetString (int id) => ResourceTable.Value ("string", id) ?? throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));

        /// <summary>
        /// The theme is ignored in this stub; Android uses it to resolve theme attributes that a
        /// color resource refers to.
        /// </summary>
        public Color GetColor (int id, Theme theme)
            => Color.ParseColor (ResourceTable.Value ("color", id) ?? throw new NotFoundException ("Color resource ID #0x" + id.ToString ("x")));

        [Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
        public sealed class Theme : Java.Lang.Object
        {
        }

        [Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException (string message) : base (message) { }
        }
    }

    /// <summary>The values of a styleable's attributes in a layout element (Context.ObtainStyledAttributes).</summary>
    [Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
    public class TypedArray : Java.Lang.Object
    {
        readonly IAttributeSet set;
        readonly int [] attrs;

        internal TypedArray (IAttributeSet set, int [] attrs)
        {
            this.set = set;
            this.attrs = attrs;
        }

        string Raw (int index)
        {
            if (set == null || attrs == null || index < 0 || index >= attrs.Length)
                return null;
            var name = ResourceTable.NameOf (attrs [index]);
            return name == null ? null : set.GetAttributeValue (ResourceTable.AppNs, name);
        }

        public float GetDimension (int index, float defValue)
        {
            var raw = Raw (index);
            return raw == null ? defValue : ResourceTable.Dimension (raw);
        }

        public Color GetColor (int index, int defValue)
        {
            var raw = Raw (index);
            return raw == null ? new Color (defValue) : Color.ParseColor (raw.StartsWith ("@") ? ResourceTable.Value ("color", ResourceTable.IdOf (raw)) : raw);
        }

        public int GetInteger (int index, int defValue)
        {
            var raw = Raw (index);
            return raw == null ? defValue : int.Parse (raw, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Empty in this stub, so the array stays usable after Recycle; Android throws a
        /// RuntimeException on a further call to a recycled TypedArray.
        /// </summary>
        public void Recycle () { }
    }

    /// <summary>The app's resources: its R class, its values files and its layouts.</summary>
    static class ResourceTable
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        internal const string AppNs = "http://schemas.android.com/apk/res-auto";

        static readonly object sync = new object ();
        static Dictionary<int, (string type, string name)> names;
        static Dictionary<(string type, string name), int> ids;
        static readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>> ();

        /// <summary>The aapt type of each class Xamarin writes in the R class.</summary>
        static string TypeOf (string className) => className == "Animation" ? "anim" : className == "Attribute" ? "attr" : className.ToLowerInvariant ();

        static void Load ()
        {
            lock (sync) {
                if (names != null)
                    return;
                names = new Dictionary<int, (string, string)> ();
                ids = new Dictionary<(string, string), int> ();
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
                    var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute> ();
                    if (designer == null || !designer.IsApplication)
                        continue;
                    var r = assembly.GetType (designer.FullName);
                    foreach (var nested in r?.GetNestedTypes () ?? new Type [0]) {
                        var type = TypeOf (nested.Name);
                        foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
                            var id = (int) field.GetValue (null);
                            if (type != "styleable")
                                names [id] = (type, field.Name);
                            ids [(type, field.Name)] = id;
                        }
                    }
                }
            }
        }

        internal static string NameOf (int id)
        {
            Load ();
            return names.TryGetValue (id, out var n) ? n.name : null;
        }

        /// <summary>The id a reference names: "@string/app_name", "@+id/webview", "@drawable/icon".</summary>
        internal static int IdOf (string reference)
        {
            Load ();
            var parts = reference.TrimStart ('@', '+').Split ('/');
            return parts.Length == 2 && ids.TryGetValue ((parts [0], parts [1]), out var id) ? id : 0;
        }

        /// <summary>A value of Resources/values/*.xml: a string or a color, by id.</summary>
        internal static string Value (string type, int id)
        {
            Load ();
            if (!names.TryGetValue (id, out var n) || n.type != type)
                return null;
            lock (values) {
                if (!values.TryGetValue (type, out var map)) {
                    map = new Dictionary<string, string> ();
                    var dir = Path.Combine (Android.App.AppPackage.ResourcesFolder, "values");
                    if (Directory.Exists (dir))
                        foreach (var file in Directory.GetFiles (dir, "*.xml"))
                            foreach (var e in XDocument.Load (file).Root.Elements (type))
                                map [(string) e.Attribute ("name")] = Unescape (e.Value);
                    values [type] = map;
                }
                return map.TryGetValue (n.name, out var value) ? value : null;
            }
        }

        static string Unescape (string text) => text.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"");

        /// <summary>A text attribute: a literal, or a string resource.</summary>
        internal static string ResolveText (string raw) => raw.StartsWith ("@string/") ? Value ("string", IdOf (raw)) : raw;

        internal static float Dimension (string raw)
        {
            var metrics = Resources.App.DisplayMetrics;
            float Number (string suffix) => float.Parse (raw.Substring (0, raw.Length - suffix.Length), CultureInfo.InvariantCulture);
            if (raw.EndsWith ("dp"))
                return Number ("dp") * metrics.Density;
            if (raw.EndsWith ("dip"))
                return Number ("dip") * metrics.Density;
            if (raw.EndsWith ("sp"))
                return Number ("sp") * metrics.ScaledDensity;
            if (raw.EndsWith ("px"))
                return Number ("px");
            return float.Parse (raw, CultureInfo.InvariantCulture);
        }

        internal static View Inflate (Context context, int layoutId)
        {
            Load ();
            if (!names.TryGetValue (layoutId, out var n) || n.type != "layout")
                throw new Resources.NotFoundException ("Resource ID #0x" + layoutId.ToString ("x") + " is not a layout");
            var path = Path.Combine (Android.App.AppPackage.ResourcesFolder, "layout", n.name + ".xml");
            if (!File.Exists (path))
                throw new Resources.NotFoundException ("The app has no layout " + n.name + " (" + path + ")");
            return Make (context, XDocument.Load (path).Root);
        }

        /// <summary>
        /// layout_width and layout_height are not read here, so inflated views keep null
        /// LayoutParameters and View.Width and Height report the full screen, while Android's
        /// inflater gives each child in a group layout params from those attributes.
        /// </summary>
        static View Make (Context context, XElement element)
        {
            var attrs = new XmlAttributeSet (element);
            var view = (View) Activator.CreateInstance (ViewClass (element.Name.LocalName), context, attrs);
            var id = (string) element.Attribute (XName.Get ("id", AndroidNs));
            if (id != null)
                view.Id = IdOf (id);
            switch ((string) element.Attribute (XName.Get ("visibility", AndroidNs))) {
            case "gone": view.Visibility = ViewStates.Gone; break;
            case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            if (element.HasElements) {
                var group = view as ViewGroup ?? throw new InvalidOperationException (element.Name.LocalName + " cannot hold views");
                foreach (var child in element.Elements ())
                    group.AddView (Make (context, child));
            }
            return view;
        }

        static readonly Dictionary<string, Type> views = new Dictionary<string, Type> {
            ["View"] = typeof (View),
            ["FrameLayout"] = typeof (Android.Widget.FrameLayout),
            ["LinearLayout"] = typeof (Android.Widget.LinearLayout),
            ["RelativeLayout"] = typeof (Android.Widget.RelativeLayout),
            ["TextView"] = typeof (Android.Widget.TextView),
            ["Button"] = typeof (Android.Widget.Button),
            ["ImageView"] = typeof (Android.Widget.ImageView),
            ["WebView"] = typeof (Android.Webkit.WebView),
        };

        /// <summary>An Android tag, or a class's full name (the C# one in any case, or the Java one).</summary>
        static Type ViewClass (string tag)
        {
            if (views.TryGetValue (tag, out var type))
                return type;
            lock (views) {
                if (views.TryGetValue (tag, out type))
                    return type;
                type = Android.App.AppPackage.FindClass (tag)
                    ?? AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
                        .FirstOrDefault (t => string.Equals (t.FullName, tag, StringComparison.OrdinalIgnoreCase) && typeof (View).IsAssignableFrom (t))
                    ?? throw new InvalidOperationException ("Binary XML: Error inflating class " + tag);
                views [tag] = type;
                return type;
            }
        }

        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XAttribute [] attributes;

            public XmlAttributeSet (XElement element) { attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray (); }

            public int AttributeCount => attributes.Length;

            public string GetAttributeName (int index) => attributes [index].Name.LocalName;

            public string GetAttributeValue (int index) => attributes [index].Value;

            public string GetAttributeValue (string namespaceURI, string name)
                => (string) attributes.FirstOrDefault (a => a.Name.LocalName == name && (namespaceURI == null || a.Name.NamespaceName == namespaceURI));
        }
    }
}

namespace Android.Util
{
    [Register ("android/util/DisplayMetrics", DoNotGenerateAcw = true)]
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Density 1, ScaledDensity 1 and DensityDpi 160 are defaults of this stub; Android's
        /// DisplayMetrics constructor leaves every field zero until SetToDefaults or the system
        /// fills it.
        /// </summary>
        public float Density { get; set; } = 1;
        public float ScaledDensity { get; set; } = 1;
        public int DensityDpi { get; set; } = 160;
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }

    [Register ("android/util/AttributeSet", "", "")]
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName (int index);
        string GetAttributeValue (int index);
        string GetAttributeValue (string namespaceURI, string name);
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
        In = 4,
        Mm = 5,
    }

    public static class TypedValue
    {
        public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit) {
            case ComplexUnitType.Dip: return value * metrics.Density;
            case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
            // Points, inches and millimetres scale by DensityDpi in this stub, so 72pt at 480 dpi
            // gives 480 pixels; Android scales them by metrics.xdpi, the exact horizontal dots per
            // inch, which DisplayMetrics here does not have.
            case ComplexUnitType.Pt: return value * metrics.DensityDpi / 72f;
            case ComplexUnitType.In: return value * metrics.DensityDpi;
            case ComplexUnitType.Mm: return value * metrics.DensityDpi / 25.4f;
            default: return value;
            }
        }
    }
}

namespace Android
{
    /// <summary>The system's own resource ids (android.R).</summary>
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            public const int Content = 16908290;
        }
    }

    /// <summary>android.Manifest: the permission names.</summary>
    public sealed partial class Manifest
    {
        public sealed partial class Permission
        {
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string InstallPackages = "android.permission.INSTALL_PACKAGES";
            public const string Internet = "android.permission.INTERNET";
            public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}
