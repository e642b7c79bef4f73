// Stand-in for Boo's runtime, which no registry serves: the late-bound operators that UnityScript compiles to.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool ToBool(object value)
        {
            return (bool) value;
        }

        // Boxed numbers are mixed and compared as numbers: an int less a float gives a float.
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            dynamic left = lhs;
            dynamic right = rhs;
            switch (operatorName)
            {
                case "op_GreaterThan":
                    return left > right;
                case "op_Subtraction":
                    return left - right;
            }
            throw new MissingMethodException("RuntimeServices", operatorName);
        }
    }
}
