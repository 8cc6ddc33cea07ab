namespace BriteLor.Types
{
    /// <summary>
    /// Form the product is handled in. None (zero) means the product is missing.
    /// </summary>
    public enum ProductType : int
    {
        None = 0,
        Kernel = 1,
        Inshell = 2
    }
}
