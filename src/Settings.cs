/*
 * Holds the server address that request URLs are built from.
 */
namespace Lerak
{
    public static class Settings
    {
        public static string serverAddress = "";
    }
}
