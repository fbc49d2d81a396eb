/*
 * Lists three support email kinds with fixed integer values 0 to 2.
 */
namespace aeroData.DataModel
{
    public enum ESupportEmailKind
    {
        OFFLINE_ACTIVATION = 0, 
        ACTIVATION_ERROR = 1,
        DEFAULT_QUEST = 2, 
    }
}
