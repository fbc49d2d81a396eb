/*
 * Defines three news categories with fixed integer values 0, 1 and 2.
 */
namespace aeroData.DataModel
{
    public enum ENewsCategory
    {
        AS_NEWS_FS = 0,
        AS_NEWS_TR = 1,
        AS_NEWS_S4 = 2,
    }
}
