// Plain stand-in for the UnityScript and Boo runtimes.
using System;
using System.Collections;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object collection) => ((IEnumerable) collection).GetEnumerator();

        public static void Update(IEnumerator enumerator, object value)
        {
        }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type type) => value;
    }
}
