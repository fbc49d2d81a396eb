/*
 * Interface with one parameterless callback for internet connection changes.
 */
namespace aeroInterConn
{
    public interface InternetConnectionEventListener
    {
        void InternetConnectionChanged();
    }
}
