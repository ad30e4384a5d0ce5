/*
 * Runs one frame-cutting job from the command line. Main hands the XML path to the shared
 * ImageGenerator with this object as the callback, then blocks until OnEnd sets m_ended.
 */
using System;
using System.Threading;
using TelnoFen;

/// <summary>
/// Example.exe JOB.xml: cuts the frames the job names and prints each notification; Ctrl+C cancels.
/// </summary>
internal class Program : IFrameCutCallbackRef
{
	private readonly ManualResetEvent m_ended = new ManualResetEvent(false);

	private static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: Example.exe JOB.xml");
			return 2;
		}
		Program callback = new Program();
		ImageGenerator generator = ImageGenerator.CreateInstance();
		Console.CancelKeyPress += (sender, e) =>
		{
			// Stops Ctrl+C from ending the process, so the job can still report its cancel and its
			// end.
			e.Cancel = true;
			generator.Cancel();
		};
		generator.Cut(args[0], callback);
		// The job goes on after Cut returns; waiting for OnEnd keeps Main from exiting before the
		// job is done.
		callback.m_ended.WaitOne();
		return 0;
	}

	private static void Print(string name, IEventArgs Param)
	{
		Console.WriteLine("{0} {1}/{2} ErrorCode={3}", name, Param.CurrentNum, Param.TotalNum, Param.ErrorCode);
	}

	public void OnStart(IEventArgs Param) { Print("OnStart", Param); }

	public void OnEnd(IEventArgs Param) { Print("OnEnd", Param); m_ended.Set(); }

	public void OnError(IEventArgs Param) { Print("OnError", Param); }

	public void OnCancel(IEventArgs Param) { Print("OnCancel", Param); }

	public void OnComplete(IEventArgs Param) { Print("OnComplete", Param); }
}
