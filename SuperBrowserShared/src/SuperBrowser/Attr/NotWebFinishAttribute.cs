/*
 * An empty marker attribute that carries no state; only its presence on a target counts.
 */
using System;

namespace SuperBrowser.Attr
{
    public class NotWebFinishAttribute : Attribute
    {
        public NotWebFinishAttribute()
        {
        }
    }
}
