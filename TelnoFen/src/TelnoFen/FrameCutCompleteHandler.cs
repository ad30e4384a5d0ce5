/*
 * Callback signature for the complete stage, carrying the sender.
 */
namespace TelnoFen
{
	internal delegate void FrameCutCompleteHandler(object Sender, IEventArgs Param);
}
