// Stand-in for OBDEDEX's licence server: it refuses every key.
namespace OBDEDEX
{
    public static class LicenceServer
    {
        public static string Register(string key) => "The licence server refused the key " + key;
    }
}
