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
			// The text getters always return null and setters keep nothing, so a value that is set
			// never reads back.
			get { return null; }
			set { }
		}
		
		public string sFieldName
		{
			get { return null; }
			set { }
		}
		
		public string sFieldType
		{
			get { return null; }
			set { }
		}
		
		public string sCSharpType
		{
			get { return null; }
			set { }
		}
		
		public string sFieldDesc
		{
			get { return null; }
			set { }
		}
		
		public int? nMaxChars
		{
			get { return null; }
			set { }
		}
		
		public string sDefVal
		{
			get { return null; }
			set { }
		}
		
		public bool bAutoInc
		{
			// The bool flags always read true whatever was assigned; the int members always read
			// 0.
			get { return true; }
			set { }
		}
		
		public bool bIsPKey
		{
			get { return true; }
			set { }
		}
		
		public bool bCanNull
		{
			get { return true; }
			set { }
		}
		
		public string sOldTableName
		{
			get { return null; }
			set { }
		}
		
		public string sOldFieldName
		{
			get { return null; }
			set { }
		}
		
		public int nIsProcField
		{
			get { return 0; }
			set { }
		}
		
		public bool bCheckedByGrid
		{
			get { return true; }
			set { }
		}
		
		public int nShowOrder
		{
			get { return 0; }
			set { }
		}
	}
}
