namespace ixnotia.Util
{
    public class NameValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
