/*
 * Drives ImageGenerator end to end on real video. Each test writes a job XML that names clips and
 * frame numbers, runs Cut with a Recorder, and waits up to 60 seconds for OnEnd. It then checks
 * the notifications in order with their counts, and the PNG files that were written. The
 * constructor makes a fresh temp folder holding a 30-frame clip, and Dispose deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TelnoFen;
using Xunit;

public class FrameCutTests : IDisposable
{
	private readonly string m_dir = Path.Combine(Path.GetTempPath(), "framecut-" + Guid.NewGuid().ToString("N"));
	private readonly string m_clip;

	public FrameCutTests()
	{
		Directory.CreateDirectory(m_dir);
		m_clip = Path.Combine(m_dir, "clip.mp4");
		// ffmpeg must be on the PATH. The testsrc source at 10 frames per second, stopped after 30
		// frames, gives frames 0 to 29, and the frame numbers in the tests rely on that range.
		Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg",
			"-v error -f lavfi -i testsrc=size=320x240:rate=10 -frames:v 30 \"" + m_clip + "\"") { UseShellExecute = false });
		ffmpeg.WaitForExit();
		Assert.Equal(0, ffmpeg.ExitCode);
	}

	public void Dispose()
	{
		Directory.Delete(m_dir, true);
	}

	/// <summary>Records each notification with the counts it carried, until OnEnd.</summary>
	private class Recorder : IFrameCutCallbackRef
	{
		public readonly List<string> Events = new List<string>();
		public readonly ManualResetEvent Ended = new ManualResetEvent(false);
		public Action<TelnoFen.IEventArgs> Started = p => { };
		public void OnStart(TelnoFen.IEventArgs Param) { Add("Start", Param); Started(Param); }
		public void OnEnd(TelnoFen.IEventArgs Param) { Add("End", Param); Ended.Set(); }
		public void OnError(TelnoFen.IEventArgs Param) { Add("Error", Param); }
		public void OnCancel(TelnoFen.IEventArgs Param) { Add("Cancel", Param); }
		public void OnComplete(TelnoFen.IEventArgs Param) { Add("Complete", Param); }
		private void Add(string name, TelnoFen.IEventArgs Param)
		{
			// Each entry reads like "Complete 3/3", with " error" added when ErrorCode is nonzero.
			Events.Add(name + " " + Param.CurrentNum + "/" + Param.TotalNum + (Param.ErrorCode != 0 ? " error" : ""));
		}
	}

	private string Job(params string[] materials)
	{
		string xml = Path.Combine(m_dir, "job.xml");
		// The requested 160x120 differs from the clip's 320x240, so the PNG size checks show that
		// the frames were scaled.
		File.WriteAllText(xml, "<TelvotorFrameCut width=\"160\" height=\"120\" targetFolder=\"" + Path.Combine(m_dir, "out") + "\">"
			+ string.Concat(materials) + "</TelvotorFrameCut>");
		return xml;
	}

	private string Material(string path, params int[] frames)
	{
		string points = "";
		foreach (int frame in frames)
		{
			// Each image is named after its video plus the frame number, for example clip12.png
			// for frame 12 of clip.mp4.
			points += "<CutPoint frame=\"" + frame + "\" fileName=\"" + Path.GetFileNameWithoutExtension(path) + frame + ".png\"/>";
		}
		return "<Material path=\"" + path + "\">" + points + "</Material>";
	}

	private List<string> Cut(string xml, Recorder recorder)
	{
		ImageGenerator.CreateInstance().Cut(xml, recorder);
		Assert.True(recorder.Ended.WaitOne(TimeSpan.FromSeconds(60)));
		return recorder.Events;
	}

	private static int[] PngSize(string path)
	{
		byte[] header = File.ReadAllBytes(path);
		// Width and height are big-endian integers at bytes 16 to 19 and 20 to 23. In a PNG, the
		// IHDR data starts after the 8-byte signature and the 8-byte chunk header.
		return new[] { header[16] << 24 | header[17] << 16 | header[18] << 8 | header[19], header[20] << 24 | header[21] << 16 | header[22] << 8 | header[23] };
	}

	[Fact]
	public void CutWritesEveryFrameOfEveryMaterialAtTheRequestedSize()
	{
		string other = Path.Combine(m_dir, "other.mp4");
		File.Copy(m_clip, other);
		List<string> events = Cut(Job(Material(m_clip, 0, 12), Material(other, 29)), new Recorder());

		// The total counts cut points across all materials, 2 + 1 = 3, and Complete comes before
		// End.
		Assert.Equal(new[] { "Start 0/3", "Complete 3/3", "End 3/3" }, events);
		foreach (string name in new[] { "clip0.png", "clip12.png", "other29.png" })
		{
			Assert.Equal(new[] { 160, 120 }, PngSize(Path.Combine(m_dir, "out", name)));
		}

		// After the shared generator is disposed, a new CreateInstance must still run a job.
		ImageGenerator.CreateInstance().Dispose();
		Assert.Equal(new[] { "Start 0/1", "Complete 1/1", "End 1/1" }, Cut(Job(Material(m_clip, 5)), new Recorder()));
	}

	[Fact]
	public void ErrorsEndTheJobWithoutComplete()
	{
		// A missing first video stops the job at 0/2, so the second material is never cut, and End
		// carries the error as well.
		Assert.Equal(new[] { "Start 0/2", "Error 0/2 error", "End 0/2 error" },
			Cut(Job(Material(Path.Combine(m_dir, "missing.mp4"), 0), Material(m_clip, 0)), new Recorder()));
		// Frame 30 is past the last frame, 29, so the error comes after one image was written, at
		// 1/2.
		Assert.Equal(new[] { "Start 0/2", "Error 1/2 error", "End 1/2 error" },
			Cut(Job(Material(m_clip, 0, 30)), new Recorder()));
		// A job file that cannot be read fails before Start, with a total of 0.
		Assert.Equal(new[] { "Error 0/0 error", "End 0/0 error" },
			Cut(Path.Combine(m_dir, "missing.xml"), new Recorder()));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void CancelFromOnStartStopsBeforeTheFirstFrame(bool byImageGenerator)
	{
		Recorder recorder = new Recorder();
		// The cancel is asked for inside OnStart, either through the generator or through the
		// event argument. Both must stop the job before any frame is cut.
		recorder.Started = p =>
		{
			if (byImageGenerator)
			{
				ImageGenerator.CreateInstance().Cancel();
			}
			else
			{
				p.Cancel = true;
			}
		};

		Assert.Equal(new[] { "Start 0/1", "Cancel 0/1", "End 0/1" }, Cut(Job(Material(m_clip, 0)), recorder));
		// No image was written, so the target folder was never created.
		Assert.False(Directory.Exists(Path.Combine(m_dir, "out")));
	}
}
