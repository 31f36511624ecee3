// Stand-in for OBDEDEX's licence server, which can't be had: it refuses every key.
namespace OBDEDEX
{
    public static class LicenceServer
    {
        public static string Register(string key) => "The licence server refused the key " + key;
    }
}
