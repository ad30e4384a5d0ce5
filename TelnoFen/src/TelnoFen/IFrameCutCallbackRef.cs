/*
 * Interface with one method per frame-cut stage, each given the same event arguments.
 */
namespace TelnoFen
{
	public interface IFrameCutCallbackRef
	{
		void OnStart(IEventArgs Param);

		void OnEnd(IEventArgs Param);

		void OnError(IEventArgs Param);

		void OnCancel(IEventArgs Param);

		void OnComplete(IEventArgs Param);
	}
}
