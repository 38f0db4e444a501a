// Stand-in for the Boo runtime: Boo.Lang.Runtime.RuntimeServices (late-bound conversions and operators).
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is UnityScript.Lang.Array list && toType.IsArray) return list.ToBuiltin(toType.GetElementType());
			if (toType == typeof(UnityScript.Lang.Array) && value is System.Array array) return (UnityScript.Lang.Array)array;
			if (toType.IsEnum) return Enum.ToObject(toType, value);
			if (IsNumber(value) && (IsNumberType(toType) || toType == typeof(bool)))
				return Convert.ChangeType(value, toType);
			MethodInfo op = FindConversion(value.GetType(), value.GetType(), toType) ?? FindConversion(toType, value.GetType(), toType);
			if (op != null) return op.Invoke(null, new object[] { value });
			throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
		}

		public static string op_Addition(string lhs, string rhs) { return string.Concat(lhs, rhs); }

		public static string op_Addition(string lhs, object rhs) { return string.Concat(lhs, rhs); }

		public static string op_Addition(object lhs, string rhs) { return string.Concat(lhs, rhs); }

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs) return true;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			MethodInfo op = FindOperator("op_Equality", lhs, rhs);
			if (op != null) return (bool)op.Invoke(null, new[] { lhs, rhs });
			return lhs == null ? rhs.Equals(null) : lhs.Equals(rhs);
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string)) return string.Concat(lhs, rhs);
			if (IsNumber(lhs) && IsNumber(rhs)) return NumberOperator(operatorName, lhs, rhs);
			if (operatorName == "op_Equality") return EqualityOperator(lhs, rhs);
			if (operatorName == "op_Inequality") return !EqualityOperator(lhs, rhs);
			MethodInfo op = FindOperator(operatorName, lhs, rhs);
			if (op == null) throw new MissingMethodException("No operator " + operatorName + " for " + lhs + ", " + rhs);
			ParameterInfo[] p = op.GetParameters();
			return op.Invoke(null, new[] { Coerce(lhs, p[0].ParameterType), Coerce(rhs, p[1].ParameterType) });
		}

		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }

		public static bool UnboxBoolean(object value) { return Convert.ToBoolean(value); }

		// Numbers are computed in the wider of the two operand types, as the compiler would.
		static object NumberOperator(string name, object lhs, object rhs)
		{
			TypeCode code = (TypeCode)Math.Max((int)Type.GetTypeCode(lhs.GetType()), (int)Type.GetTypeCode(rhs.GetType()));
			if (code < TypeCode.Int32) code = TypeCode.Int32;
			if (code == TypeCode.Double || code == TypeCode.Single || code == TypeCode.Decimal)
			{
				double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
				object r = name switch
				{
					"op_Addition" => a + b, "op_Subtraction" => a - b, "op_Multiply" => a * b,
					"op_Division" => a / b, "op_Modulus" => a % b,
					_ => Compare(name, a.CompareTo(b)),
				};
				return r is double d ? Convert.ChangeType(d, code) : r;
			}
			long x = Convert.ToInt64(lhs), y = Convert.ToInt64(rhs);
			object n = name switch
			{
				"op_Addition" => x + y, "op_Subtraction" => x - y, "op_Multiply" => x * y,
				"op_Division" => x / y, "op_Modulus" => x % y,
				"op_BitwiseAnd" => x & y, "op_BitwiseOr" => x | y, "op_ExclusiveOr" => x ^ y,
				_ => Compare(name, x.CompareTo(y)),
			};
			return n is long l ? Convert.ChangeType(l, code) : n;
		}

		static object Compare(string name, int c)
		{
			switch (name)
			{
				case "op_LessThan": return c < 0;
				case "op_LessThanOrEqual": return c <= 0;
				case "op_GreaterThan": return c > 0;
				case "op_GreaterThanOrEqual": return c >= 0;
				case "op_Equality": return c == 0;
				case "op_Inequality": return c != 0;
			}
			throw new MissingMethodException("No operator " + name + " for numbers");
		}

		static MethodInfo FindOperator(string name, object lhs, object rhs)
		{
			foreach (object side in new[] { lhs, rhs })
			{
				if (side == null) continue;
				foreach (MethodInfo m in side.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
				{
					if (m.Name != name) continue;
					ParameterInfo[] p = m.GetParameters();
					if (p.Length == 2 && Fits(lhs, p[0].ParameterType) && Fits(rhs, p[1].ParameterType)) return m;
				}
			}
			return null;
		}

		static bool Fits(object value, Type type)
		{
			if (value == null) return !type.IsValueType;
			return type.IsInstanceOfType(value) || (IsNumber(value) && IsNumberType(type));
		}

		static MethodInfo FindConversion(Type owner, Type from, Type to)
		{
			foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static))
				if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == to && m.GetParameters()[0].ParameterType.IsAssignableFrom(from))
					return m;
			return null;
		}

		static bool IsNumber(object value) { return value != null && IsNumberType(value.GetType()); }

		static bool IsNumberType(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return !type.IsEnum && code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}
	}
}
