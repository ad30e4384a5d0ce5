/*
 * Value types with native layout whose copy and release operations pass raw pointers straight to
 * Module1, plus a managed class that holds a native handler pointer. Each CopyFrom copies from r
 * into h, and each Release takes only h. Module1 gets the pointers without any null or validity
 * checks, so callers must pass live storage.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using std;

namespace std
{
	[UnsafeValueType]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct ManagedBuffer
	{
		[SpecialName]
		public static unsafe void CopyFrom(ManagedBuffer* h, ManagedBuffer* r)
		{
			Module1.CopyFrom(h, r);
		}

		[SpecialName]
		public static unsafe void Release(ManagedBuffer* h)
		{
			Module1.Release(h);
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct CopyableValue
	{
		[SpecialName]
		public static unsafe void CopyFrom(CopyableValue* h, CopyableValue* r)
		{
			Module1.CopyFrom(h, r);
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct FrameRecord
	{
		[SpecialName]
		public static unsafe void CopyFrom(FrameRecord* h, FrameRecord* r)
		{
			Module1.CopyFrom(h, r);
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct SlotHandle
	{
		[SpecialName]
		public static unsafe void CopyFrom(SlotHandle* h, SlotHandle* r)
		{
			Module1.CopyFrom(h, r);
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct MediaLink
	{
		[SpecialName]
		public static unsafe void CopyFrom(MediaLink* h, MediaLink* r)
		{
			Module1.CopyFrom(h, r);
		}
	}

	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct MediaStream
	{
		[SpecialName]
		public static unsafe void CopyFrom(MediaStream* h, MediaStream* r)
		{
			Module1.CopyFrom(h, r);
		}
	}
}

namespace ATL
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ResourceSlot
	{
		[SpecialName]
		public static unsafe void CopyFrom(ResourceSlot* h, ResourceSlot* r)
		{
			Module1.CopyFrom(h, r);
		}

		[SpecialName]
		public static unsafe void Release(ResourceSlot* h)
		{
			Module1.Release(h);
		}
	}
}

namespace DrpWrapper
{
	public class ManagedDrp
	{
		/// <summary>
		/// The constructor sets this to null.
		/// </summary>
		private unsafe DrpHandler* _drp;

		public unsafe ManagedDrp()
		{
			_drp = null;
		}
	}
}
