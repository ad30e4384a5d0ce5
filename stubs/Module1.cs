// Stand-in for the native copy and teardown helpers of the std and ATL structs in
// std/Generated.cs. The native library is not part of this code; CopyFrom copies *r into *h and
// Release clears *h.
using ATL;
using std;

internal static class Module1
{
	public static unsafe void CopyFrom(ManagedBuffer* h, ManagedBuffer* r) { *h = *r; }

	public static unsafe void Release(ManagedBuffer* h) { *h = default(ManagedBuffer); }

	public static unsafe void CopyFrom(CopyableValue* h, CopyableValue* r) { *h = *r; }

	public static unsafe void CopyFrom(FrameRecord* h, FrameRecord* r) { *h = *r; }

	public static unsafe void CopyFrom(SlotHandle* h, SlotHandle* r) { *h = *r; }

	public static unsafe void CopyFrom(MediaLink* h, MediaLink* r) { *h = *r; }

	public static unsafe void CopyFrom(MediaStream* h, MediaStream* r) { *h = *r; }

	public static unsafe void CopyFrom(ResourceSlot* h, ResourceSlot* r) { *h = *r; }

	public static unsafe void Release(ResourceSlot* h) { *h = default(ResourceSlot); }
}
