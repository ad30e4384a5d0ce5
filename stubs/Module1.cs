// Stand-in for the native copy and teardown helpers of the std and ATL structs in
// std/Generated.cs. The native library is not part of this code; CopyFrom copies *r into *h and
// Release clears *h.
using ATL;
using std;

internal static class Module1
{
	public static unsafe void awe(ManagedBuffer* h, ManagedBuffer* r) { *h = *r; }

	public static unsafe void awf(ManagedBuffer* h) { *h = default(ManagedBuffer); }

	public static unsafe void agb(CopyableValue* h, CopyableValue* r) { *h = *r; }

	public static unsafe void awm(FrameRecord* h, FrameRecord* r) { *h = *r; }

	public static unsafe void arw(SlotHandle* h, SlotHandle* r) { *h = *r; }

	public static unsafe void asf(MediaLink* h, MediaLink* r) { *h = *r; }

	public static unsafe void ant(MediaStream* h, MediaStream* r) { *h = *r; }

	public static unsafe void aun(ResourceSlot* h, ResourceSlot* r) { *h = *r; }

	public static unsafe void aui(ResourceSlot* h) { *h = default(ResourceSlot); }
}
