/*
 * Progress counters, error code and a cancel flag shared by frame-cut callbacks.
 */
using System.Runtime.InteropServices;

namespace TelnoFen
{
	public interface IEventArgs
	{
		uint TotalNum { get; }

		uint CurrentNum { get; }

		/// <summary>
		/// The only settable member, marshaled as one byte.
		/// </summary>
		bool Cancel { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

		int ErrorCode { get; }
	}
}
