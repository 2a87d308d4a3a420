/*
 * An empty marker attribute: it holds no data, so only its presence on a target carries meaning.
 */
using System;
namespace SuperBrowser.Attr
{
    public class FinishAnimFadeAttribute : Attribute
    {
        public FinishAnimFadeAttribute()
        {
        }
    }
}
