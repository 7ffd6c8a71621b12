/*
 * Describes one table column: where it lives, its database and mapped C# types, comment, length,
 * default and key and null flags. MySqlMetaHelper.GetTableFieldMetaList fills most of it from
 * information_schema. It never sets the sOld* names, nIsProcField or bCheckedByGrid.
 */
using System;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace alvonor
{
	[Serializable]
	public class FieldMetaModel
	{
		public string sTableName
		{
			get;
			set;
		}
		
		public string sFieldName
		{
			get;
			set;
		}
		
		public string sFieldType
		{
			get;
			set;
		}
		
		public string sCSharpType
		{
			get;
			set;
		}
		
		public string sFieldDesc
		{
			get;
			set;
		}
		
		/// <summary>
		/// Null for columns with no character length, such as int. MySqlMetaHelper caps lengths
		/// above int.MaxValue.
		/// </summary>
		public int? nMaxChars
		{
			get;
			set;
		}
		
		/// <summary>
		/// Null when the column has no default, so it stays distinct from an empty-string default.
		/// </summary>
		public string sDefVal
		{
			get;
			set;
		}
		
		public bool bAutoInc
		{
			get;
			set;
		}
		
		public bool bIsPKey
		{
			get;
			set;
		}
		
		public bool bCanNull
		{
			get;
			set;
		}
		
		public string sOldTableName
		{
			get;
			set;
		}
		
		public string sOldFieldName
		{
			get;
			set;
		}
		
		public int nIsProcField
		{
			get;
			set;
		}
		
		public bool bCheckedByGrid
		{
			get;
			set;
		}
		
		/// <summary>
		/// Filled from the column's 1-based ORDINAL_POSITION by MySqlMetaHelper.
		/// </summary>
		public int nShowOrder
		{
			get;
			set;
		}
	}
}
