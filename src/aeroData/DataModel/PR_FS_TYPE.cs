namespace aeroData.DataModel
{
    /// <summary>
    /// enumeration that contains all the supported fligt simulators (for a possible later compatibility)
    /// </summary>
    public enum PR_FS_TYPE
    {
        /// <summary>
        /// the version is undefined or unknown
        /// </summary>
        UNDEF,
        /// <summary>
        /// and FSX version of the product
        /// </summary>
        FSXVersion,
        /// <summary>
        /// and FS9 version of the product
        /// </summary>
        FS9Version,
        /// <summary>
        /// and Prepar3d version of the product
        /// </summary>
        PREPAR3D,
        /// <summary>
        /// and X-Plane version of the product
        /// </summary>
        XPLANE
    }
}
