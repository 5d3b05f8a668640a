// A stand-in for Boo's runtime (Boo.Lang), which the scripts converted from UnityScript call:
// only the member that they use.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}
