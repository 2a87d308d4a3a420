/*
 * A marker attribute with no fields or logic; only whether it is applied matters.
 */
using System;
namespace SuperBrowser.Attr
{
    public class NotCheckLoginAttribute : Attribute
    {
        public NotCheckLoginAttribute()
        {
        }
    }
}
