/*
 * Callback signature for the error stage, carrying the sender.
 */
namespace TelnoFen
{
	internal delegate void FrameCutErrorHandler(object Sender, IEventArgs Param);
}
