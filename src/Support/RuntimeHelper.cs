/*
 * Provides an Initialize method whose empty body has no effect.
 */
namespace Support
{
internal class RuntimeHelper
{
	static bool initialized = false;
	internal static void Initialize()
	{
	}
}
}
