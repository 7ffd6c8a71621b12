/*
 * Adds a string value for one column to the column metadata model.
 */
namespace alvonor
{
	public class FieldDataModel : FieldMetaModel
	{
		public string sFieldValue
		{
			get;
			set;
		}
	}
}
