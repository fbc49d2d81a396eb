/*
 * Classifies messages as error, info or warning, with fixed values 0 to 2.
 */
namespace aeroInfo
{
    public enum EMessageType
    {
        ERROR   = 0,
        INFO    = 1,
        WARNING = 2
    }
}
