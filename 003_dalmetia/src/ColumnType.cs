/*
 * Defines the lowercase names that a column's data type can be given as a string.
 */
namespace dalmetia
{
    public class ColumnType
    {
        public const string TypeString = "string";
        public const string TypeInt32 = "int32";
        public const string TypeBool = "bool";
        public const string TypeJson = "json";

    }
}
