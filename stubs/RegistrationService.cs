// Stand-in for the maker's registration service, which is not reachable here: it knows no copy as
// paid and refuses every key.
namespace JcControl
{
    public static class RegistrationService
    {
        /// <summary>
        /// Only a test's own call may set this; nothing in the program does.
        /// </summary>
        public static bool Paid;

        public static bool IsRegistered(string productId)
        {
            return Paid;
        }
        public static bool Register(string productId, string key)
        {
            return false;
        }
    }
}
