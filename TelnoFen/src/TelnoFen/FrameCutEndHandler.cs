/*
 * Callback signature for the end stage, carrying the sender.
 */
namespace TelnoFen
{
	internal delegate void FrameCutEndHandler(object Sender, IEventArgs Param);
}
