namespace dalmetia
{
    /// <summary>
    /// Setting key names. Renaming a value changes the key that gets read or written.
    /// </summary>
    public class ColumnConf
    {
        public const string Caption = "Caption";
        public const string FieldName = "FieldName";
        public const string Width = "Width";
        public const string MaxWidth = "MaxWidth";
        public const string MinWidth = "MinWidth";
        public const string Visible = "Visible";
        public const string Name = "Name";
        /// <summary>
        /// The stored key is "DataType", not the member name.
        /// </summary>
        public const string DataTypeName = "DataType";
        public const string IsExported = "IsExported";
        /// <summary>
        /// An ENullStatus name or number: whether the column must be filled.
        /// </summary>
        public const string NullStatus = "NullStatus";
    }
}
