/*
 * Holds PsdForLua, a compile-time string constant that is copied into every place that uses it.
 */
namespace CoreLib
{
    public class GameConfig
    {
        public const string PsdForLua = "CORE_KEY_PLACEHOLDER";
    }
}
