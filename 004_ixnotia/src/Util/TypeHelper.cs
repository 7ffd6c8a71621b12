/*
 * Maps short lowercase text labels to .NET types: the TypeMark constants name the accepted labels,
 * and GetDataType turns a label into its Type.
 */
using System;

namespace ixnotia.Util
{
	public class TypeHelper
	{
		public class TypeMark {
			public const string TypeString = "string";
			public const string TypeInt32 = "int32";
			public const string TypeBool = "bool";
			public const string TypeJson = "json";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Type GetDataType(string typeMark)
		{
			// An unknown label gives null.
			switch (typeMark)
			{
				case TypeMark.TypeString: return typeof(string);
				case TypeMark.TypeInt32: return typeof(int);
				case TypeMark.TypeBool: return typeof(bool);
				// JToken covers any JSON value, so objects, arrays and scalars all fall under
				// "json".
				case TypeMark.TypeJson: return typeof(Newtonsoft.Json.Linq.JToken);
				default: return null;
			}
		}
	}
}
