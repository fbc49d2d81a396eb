using System;

namespace aeroData.DataModel
{
    #region TYPES

    /// <summary>
    /// Delegate for the events.
    /// </summary>
    public delegate void CheckForProductUpdateDelegate();	//check if there is a new product version

    /// <summary>
    /// Raised when the selected news category changes; carries no argument, so handlers read the
    /// current category themselves.
    /// </summary>
    public delegate void DelChangeNewsCategory();
    public delegate bool DelSendFinished();
    public delegate void SelectElementDelegate(ShopElement in_shopElement);
    #endregion
}
