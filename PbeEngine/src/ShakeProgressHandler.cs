/// <summary>
/// Handler type for ShakeHandler.OnProgress; the ShakeHandler itself is the sender.
/// </summary>
public delegate void ShakeProgressHandler(object Sender, IEventArgs Param);
