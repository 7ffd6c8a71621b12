using System;

namespace ixnotia.Util
{
	public class TypeHelper
	{
		/// <summary>
		/// Labels for data kinds; being lower-case, they are not CLR type names.
		/// </summary>
		public class TypeMark {
			public const string TypeString = "string";
			public const string TypeInt32 = "int32";
			public const string TypeBool = "bool";
			public const string TypeJson = "json";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Type GetDataType(string key)
		{
			return null;
		}
	}
}
