/// <summary>
/// Handler type for ShakeHandler.OnError; the ShakeHandler itself is the sender.
/// </summary>
public delegate void ShakeErrorHandler(object Sender, IEventArgs Param);
