/*
 * Callback signature for the start stage, carrying the sender.
 */
namespace TelnoFen
{
	internal delegate void FrameCutStartHandler(object Sender, IEventArgs Param);
}
