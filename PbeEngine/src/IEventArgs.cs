using System.Runtime.InteropServices;

/// <summary>
/// Progress data handed to the ShakeHandler events; Cancel is the only member a handler sets.
/// </summary>
public interface IEventArgs
{
	uint Total { get; }
	uint CurrentNum { get; }
	uint TotalTime { get; }
	uint SpentTime { get; }
	bool Cancel { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
	uint ErrorCode { get; }
}
