/*
 * Bootstrap class whose static Initialize method and public constructor both have empty bodies.
 */
namespace Infrastructure
{
    internal class Bootstrap
    {
        private static bool EvdIy2cdI97;

        internal static void Initialize()
        {
        }

        public Bootstrap()
        {
        }
    }
}
