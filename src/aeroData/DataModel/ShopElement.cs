namespace aeroData.DataModel
{
    /// <summary>
    /// An element of the shop, such as its home element, handed to SelectElementDelegate.
    /// </summary>
    public class ShopElement
    {
    }
}
