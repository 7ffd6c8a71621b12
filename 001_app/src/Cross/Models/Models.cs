namespace Cross.Models
{
    /// <summary>
    /// The product held by GlobalData.ProductObj. Placeholder.
    /// </summary>
    public class Product2024Model
    {
    }

    /// <summary>
    /// Named only by a using alias in NuLibs.cs.
    /// </summary>
    public class NetMessage<TData, TExtra>
    {
    }
}
