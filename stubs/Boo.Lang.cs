// Stand-in for the UnityScript runtime (Boo.Lang.Runtime, UnityScript.Lang): only what src/ calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(float value)
		{
			return (int)value;
		}

		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
