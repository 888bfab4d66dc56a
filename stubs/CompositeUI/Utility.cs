// Stand-in for Microsoft.Practices.CompositeUI.Utility (argument guard, read-only dictionary).
// Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Utility
{
    public static class Guard
    {
        public static void ArgumentNotNullOrEmptyString(string argumentValue, string argumentName)
        {
            if (argumentValue == null) throw new ArgumentNullException(argumentName);
            if (argumentValue.Length == 0) throw new ArgumentException(argumentName + " must not be empty.", argumentName);
        }
    }

    public class ReadOnlyDictionary<TKey, TValue>
    {
        private readonly IDictionary<TKey, TValue> _inner;

        public ReadOnlyDictionary(IDictionary<TKey, TValue> inner) { _inner = inner; }

        public TValue this[TKey key] { get { return _inner[key]; } }

        public bool ContainsKey(TKey key) { return _inner.ContainsKey(key); }
    }
}
