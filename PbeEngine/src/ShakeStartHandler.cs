/// <summary>
/// Handler type for ShakeHandler.OnStart; the ShakeHandler itself is the sender.
/// </summary>
public delegate void ShakeStartHandler(object Sender, IEventArgs Param);
