// Stand-in for the native handler that DrpWrapper.ManagedDrp points to. The native library is not
// part of this code, and nothing here calls into it.
namespace DrpWrapper
{
	internal struct DrpHandler
	{
	}
}
