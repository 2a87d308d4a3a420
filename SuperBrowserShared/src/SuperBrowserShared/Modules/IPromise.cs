/*
 * Settles a browser's pending call with a value, or rejects it by code, message or exception.
 */
using System;

namespace SuperBrowserShared.Modules
{
    public interface IPromise
    {
        string BrowserId { get; }

        void Resolve(object value);

        void Reject(string code, string message);

        void Reject(string code, Exception exception);

        void Reject(Exception exception);
    }
}
