namespace aeroData.DataModel
{
    /// <summary>
    /// wich store the product was bought
    /// </summary>
    public enum PR_BSHOP
    { 
        /// <summary>
        /// No explicit values, so members are numbered 0, 1, 2 by order; inserting one shifts the
        /// rest.
        /// </summary>
        PR_BSHOP_UNDEF,		//not defined
        /// <summary>
        /// own shop or an official reseller
        /// </summary>
        PR_BSHOP_TELREBEX,	//own shop
        PR_BSHOP_OTHER		//other store
    }
}
