/// <summary>
/// Handler type for ShakeHandler.OnCancel; the ShakeHandler itself is the sender.
/// </summary>
public delegate void ShakeCancelHandler(object Sender, IEventArgs Param);
