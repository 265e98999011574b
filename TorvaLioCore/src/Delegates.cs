/*
 * Holds a predicate testing whether a key name appears in a key list.
 */
using System;

namespace TorvaLio.Core
{
    public class Delegates
    {
        public Func<string[], string, bool> hasFinger = (fingerKeys, keyName) => Array.IndexOf(fingerKeys, keyName) >= 0;
    }
}
