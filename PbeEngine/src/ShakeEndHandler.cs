/// <summary>
/// Handler type for ShakeHandler.OnEnd; the ShakeHandler itself is the sender.
/// </summary>
public delegate void ShakeEndHandler(object Sender, IEventArgs Param);
