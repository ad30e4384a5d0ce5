/*
 * Callback signature for the cancel stage, carrying the sender.
 */
namespace TelnoFen
{
	internal delegate void FrameCutCancelHandler(object Sender, IEventArgs Param);
}
