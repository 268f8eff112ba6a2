// Small working replacement for the Boo runtime helpers the scripts call (not served on NuGet).
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The + of two strings: joins them.</summary>
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

        /// <summary>The value as the given type: itself when it already is one, else converted.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }
    }
}
