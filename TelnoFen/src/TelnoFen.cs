/// <summary>
/// Five frame-cut stage callback signatures that take only the event arguments, with no sender.
/// </summary>
internal delegate void StartDelegate(TelnoFen.IEventArgs Param);

internal delegate void ErrorDelegate(TelnoFen.IEventArgs Param);

internal delegate void EndDelegate(TelnoFen.IEventArgs Param);

internal delegate void CancelDelegate(TelnoFen.IEventArgs Param);

internal delegate void CompleteDelegate(TelnoFen.IEventArgs Param);
