// Stand-in for the Boo.Lang.Runtime namespace that Init.cs imports; nothing of it is called.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
