namespace aeroData.DataModel
{
    /// <summary>
    /// enumeration tha contains all the product activation states
    /// </summary>
    public enum PR_ACT_STATES
    {
        /// <summary>
        /// unknown
        /// </summary>
        PR_UNDEFINED = 0,
        /// <summary>
        /// Explicit numbers keep stored states meaningful; PR_UNDEFINED stays zero, the default of
        /// an unset field.
        /// </summary>
        PR_NOT_ACTIVATED = 1,
        PR_REQUIRES_REACTIVATION = 2,
        PR_OK = 3,
        PR_ERROR = 4,
        /// <summary>
        /// if the product is actiatable but there are new aircrafts in the product
        /// </summary>
        PR_NEW_DATA = 5
    }
}
