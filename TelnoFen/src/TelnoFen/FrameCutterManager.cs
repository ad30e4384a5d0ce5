/*
 * Runs one frame-cut job at a time for a shared manager instance. CreateInstance stores the XML
 * path and the callback. Cut frees the previous job, reads the XML into native FrameCutData,
 * counts its cut points into a native remain counter and starts CutThread on a worker. The worker
 * calls ffmpeg once per cut point and raises events through FrameCutHandler. The private
 * forwarders pass those events on to the caller's IFrameCutCallbackRef on the worker thread.
 * Cancel only flags the worker, and Dispose unhooks the forwarders and clears the shared slot.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;

    using System.Diagnostics;

    using System.IO;

    using System.Runtime.InteropServices;

    using System.Threading;




    /// <summary>

    /// FrameCutterの処理を管理するクラス

    /// </summary>

    internal class FrameCutterManager : System.Windows.Threading.DispatcherObject, System.IDisposable
    {

		private string m_xmlFilePath;

		/// <summary>
		/// Receives the events passed on by the private On methods. If it is null, those events are
		/// dropped.
		/// </summary>
		private IFrameCutCallbackRef m_pFrameCutCallbackRef;

		private FrameCutHandler m_pFrameCutHandler;

		/// <summary>
		/// Native job data built by the factory. It is null before the first Cut or when the XML
		/// could not be read, and it is freed by DeleteJob.
		/// </summary>
		private unsafe FrameCutData* m_pFrameCutData;

		private unsafe CThreadManager* m_pThreadManager;

		/// <summary>
		/// Native counter that starts at the job's total cut points and is decremented after each
		/// frame is written.
		/// </summary>
		private unsafe CRemainCountRef* m_pRemainCountRef;

		/// <summary>
		/// Single shared instance until it is disposed. CreateInstance reuses it and overwrites its
		/// path and callback, so a later job replaces an earlier caller's settings.
		/// </summary>
		private static FrameCutterManager m_FrameCutterManager;

		/// <summary>
		/// Subscribes the forwarders once per manager. CreateInstance calls this constructor only
		/// when no shared instance exists.
		/// </summary>
		private FrameCutterManager()

		{

			m_xmlFilePath = string.Empty;

			m_pFrameCutCallbackRef = null;

			m_pFrameCutHandler = null;

			InitCallback();

		}

		private void ImAlsoDisposed()

		{

            ManagedPartDispose();

		}

		private void ManagedPartDispose()

		{

            // Removal works even though new delegate objects are created, because delegate
            // equality compares target and method.
            UnInitCallback();

			// A disposed manager is handed out no more, so the next CreateInstance wires a new one.
			m_mutex.WaitOne();

			try

			{

				// The shared field is cleared only while it still refers to this instance, so
				// disposing an older manager cannot drop a newer one.
				if (this == m_FrameCutterManager)

				{

					m_FrameCutterManager = null;

				}

			}

			finally

			{

				m_mutex.ReleaseMutex();

			}


		}

		/// <summary>ErrorCode for an XML that can't be read</summary>

		private const int ERROR_XML_UNREADABLE = -1;

		/// <summary>ErrorCode for a cut point whose image was not written</summary>

		private const int ERROR_FRAME_NOT_WRITTEN = -2;

		/// <summary>
		/// Reads the XML, then cuts on one worker thread and returns at once. The previous job's
		/// worker is waited for before its memory is freed.
		/// </summary>
		public unsafe void Cut()

		{

			DeleteJob();

			// The factory is disposed as soon as reading ends. The FrameCutData it returned
			// belongs to this manager until DeleteJob frees it.
			using (TelvotorFrameDataFactory pFactory = new TelvotorFrameDataFactory(m_xmlFilePath))

			{

				m_pFrameCutData = pFactory.GetTelvotorFrameCutData();

			}

			int nRemain = 0;

			// Sums CutPointCount over all materials. With null data the loop does not run and the
			// total stays 0. For example, two materials with 3 and 2 cut points give nRemain = 5.
			for (int i = 0; null != m_pFrameCutData && i < m_pFrameCutData->MaterialCount; i++)

			{

				nRemain += m_pFrameCutData->Materials[i].CutPointCount;

			}

			// AllocHGlobal does not zero memory, so the struct is assigned immediately after
			// allocation.
			m_pRemainCountRef = (CRemainCountRef*)Marshal.AllocHGlobal(sizeof(CRemainCountRef));

			*m_pRemainCountRef = new CRemainCountRef(nRemain);

			m_pThreadManager = (CThreadManager*)Marshal.AllocHGlobal(sizeof(CThreadManager));

			*m_pThreadManager = new CThreadManager();

			// CutThread runs on the worker, and Cut returns without waiting for it.
			m_pThreadManager->Start(new ThreadStart(CutThread));

		}

		private unsafe void DeleteJob()

		{

			if (null != m_pThreadManager)

			{

				m_pThreadManager->Join();

				Marshal.FreeHGlobal((IntPtr)m_pThreadManager);

				m_pThreadManager = null;

			}

			Marshal.FreeHGlobal((IntPtr)m_pRemainCountRef);

			m_pRemainCountRef = null;

			FrameCutData.Delete(m_pFrameCutData);

			m_pFrameCutData = null;

		}

		/// <summary>
		/// The worker: OnStart, then one of OnComplete, OnCancel or OnError, and OnEnd last.
		/// </summary>
		private unsafe void CutThread()

		{

			// One args object carries the counts and error code through every event of this job.
			using (FrameCutEventArgs pArgs = new FrameCutEventArgs())

			{

				// Null data means the XML could not be read. In that case OnStart is skipped and
				// only OnError and then OnEnd are raised, with ErrorCode -1.
				if (null == m_pFrameCutData)

				{

					pArgs.ErrorCode = ERROR_XML_UNREADABLE;

					CallBackEvent.raise_OnError(this, pArgs);

				}

				else

				{

					// Captured before any decrement, so this is the job's full cut point count.
					pArgs.TotalNum = (uint)m_pRemainCountRef->Remain;

					CallBackEvent.raise_OnStart(this, pArgs);

					CutFrames(pArgs);

				}

				// Raised on every path: error, cancel and completion.
				CallBackEvent.raise_OnEnd(this, pArgs);

			}

		}

		private unsafe void CutFrames(FrameCutEventArgs pArgs)

		{

			// new string(char*) reads up to the first NUL. StringToHGlobalUni, which the factory
			// used to copy these strings, writes that terminator.
			string targetFolder = new string(m_pFrameCutData->TargetFolder);

			for (int i = 0; i < m_pFrameCutData->MaterialCount; i++)

			{

				FrameCutMaterial* pMaterial = &m_pFrameCutData->Materials[i];

				for (int j = 0; j < pMaterial->CutPointCount; j++)

				{

					// Checked before each cut point, either through the thread manager's flag set
					// by Cancel or through pArgs.Cancel set by a handler. Once checked, OnCancel
					// is raised and no further points are cut.
					if (m_pThreadManager->IsCancel || pArgs.Cancel)

					{

						CallBackEvent.raise_OnCancel(this, pArgs);

						return;

					}

					// If FileName is a rooted path, Path.Combine returns it unchanged and the
					// target folder is ignored.
					string outPath = Path.Combine(targetFolder, new string(pMaterial->CutPoints[j].FileName));

					pArgs.ErrorCode = CutFrame(new string(pMaterial->Path), pMaterial->CutPoints[j].Frame, outPath);

					// The first failure ends the job with OnError. Later points are not attempted,
					// and CurrentNum keeps the value from the last success.
					if (0 != pArgs.ErrorCode)

					{

						CallBackEvent.raise_OnError(this, pArgs);

						return;

					}

					// CurrentNum is computed from the counter rather than from the loop index. For
					// example, with TotalNum 5, if Decrement returns 4 then CurrentNum becomes 1.
					pArgs.CurrentNum = pArgs.TotalNum - (uint)m_pRemainCountRef->Decrement();

				}

			}

			CallBackEvent.raise_OnComplete(this, pArgs);

		}

		/// <summary>
		/// Writes one frame with ffmpeg; returns its exit code, or ERROR_FRAME_NOT_WRITTEN when it
		/// exits 0 but leaves no file, as for a frame past the end. setsid keeps a console's Ctrl+C
		/// from ending ffmpeg, so a cancel waits for the frame in progress.
		/// </summary>
		private unsafe int CutFrame(string path, int frame, string outPath)

		{

			// GetFullPath makes a bare file name resolve against the current directory, so
			// GetDirectoryName never yields an empty folder name for CreateDirectory.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(outPath)));

			// Removing any old file makes the File.Exists check below see only output from this
			// run. File.Delete does not throw when the file is absent.
			File.Delete(outPath);

			// select=eq(n,frame) keeps the zero-based frame n, with the comma escaped for the
			// filter parser. scale resizes to the XML width and height, -frames:v 1 writes a
			// single image, and -y allows overwriting.
			ProcessStartInfo pStartInfo = new ProcessStartInfo("setsid", string.Format(
				"ffmpeg -v error -y -i \"{0}\" -vf \"select=eq(n\\,{1}),scale={2}:{3}\" -frames:v 1 \"{4}\"",
				path, frame, m_pFrameCutData->Width, m_pFrameCutData->Height, outPath));

			// Starts setsid directly instead of through the shell.
			pStartInfo.UseShellExecute = false;

			using (Process pProcess = Process.Start(pStartInfo))

			{

				// Blocks the worker until the process ends, so frames are cut one after another.
				pProcess.WaitForExit();

				if (0 != pProcess.ExitCode)

				{

					return pProcess.ExitCode;

				}

			}

			return File.Exists(outPath) ? 0 : ERROR_FRAME_NOT_WRITTEN;

		}

		/// <summary>
		/// Does nothing before the first Cut, because no thread manager exists yet.
		/// </summary>
		public unsafe void Cancel()

		{

			if (null != m_pThreadManager)

			{

				m_pThreadManager->Cancel();

			}

		}

		/// <summary>
		/// Created on first access. The constructor's InitCallback performs that first access, so
		/// the handler exists before any job starts.
		/// </summary>
		public virtual FrameCutHandler CallBackEvent

		{

			get
 { 
				if (null == m_pFrameCutHandler)
				{
					m_pFrameCutHandler = new FrameCutHandler();
				}
				return m_pFrameCutHandler;
 			}

		}

		/// <summary>
		/// Each of these forwarders hands the args to the caller's callback on the worker thread
		/// and drops the event when no callback is set.
		/// </summary>
		private void OnStart(object Sender, IEventArgs Param)

		{

			if (null != m_pFrameCutCallbackRef)

			{

				m_pFrameCutCallbackRef.OnStart(Param);

			}

		}

		private void OnEnd(object Sender, IEventArgs Param)

		{

			if (null != m_pFrameCutCallbackRef)

			{

				m_pFrameCutCallbackRef.OnEnd(Param);

			}

		}

		private void OnComplete(object Sender, IEventArgs Param)

		{

			if (null != m_pFrameCutCallbackRef)

			{

				m_pFrameCutCallbackRef.OnComplete(Param);

			}

		}

		private void OnError(object Sender, IEventArgs Param)

		{

			if (null != m_pFrameCutCallbackRef)

			{

				m_pFrameCutCallbackRef.OnError(Param);

			}

		}

		private void OnCancel(object Sender, IEventArgs Param)

		{

			if (null != m_pFrameCutCallbackRef)

			{

				m_pFrameCutCallbackRef.OnCancel(Param);

			}

		}

		private void InitCallback()

		{

			CallBackEvent.OnStart += new FrameCutStartHandler(OnStart);

			CallBackEvent.OnComplete += new FrameCutCompleteHandler(OnComplete);

			CallBackEvent.OnEnd += new FrameCutEndHandler(OnEnd);

			CallBackEvent.OnError += new FrameCutErrorHandler(OnError);

			CallBackEvent.OnCancel += new FrameCutCancelHandler(OnCancel);

		}

		/// <summary>
		/// Must use the same methods as InitCallback, so that each -= matches the delegate that +=
		/// added.
		/// </summary>
		private void UnInitCallback()

		{

			CallBackEvent.OnStart -= new FrameCutStartHandler(OnStart);

			CallBackEvent.OnComplete -= new FrameCutCompleteHandler(OnComplete);

			CallBackEvent.OnEnd -= new FrameCutEndHandler(OnEnd);

			CallBackEvent.OnError -= new FrameCutErrorHandler(OnError);

			CallBackEvent.OnCancel -= new FrameCutCancelHandler(OnCancel);

		}

		/// <summary>
		/// The mutex makes creation and both assignments atomic against other CreateInstance calls
		/// and against ManagedPartDispose clearing the field.
		/// </summary>
		public static FrameCutterManager CreateInstance(string xmlFilePath, IFrameCutCallbackRef pFrameCutCallbackRef)

		{

			m_mutex.WaitOne();

			try

			{

				if (null == m_FrameCutterManager)

				{

					m_FrameCutterManager = new FrameCutterManager();

				}

				m_FrameCutterManager.m_xmlFilePath = xmlFilePath;

				m_FrameCutterManager.m_pFrameCutCallbackRef = pFrameCutCallbackRef;

			}

			finally

			{

				m_mutex.ReleaseMutex();

			}

			return m_FrameCutterManager;

		}

		/// <summary>
		/// Both branches end in ManagedPartDispose, which unhooks the forwarders and gives up the
		/// shared slot.
		/// </summary>
		protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                ImAlsoDisposed();
            }
            else
            {
                ManagedPartDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // ファイナライズを抑制する。
            GC.SuppressFinalize(this);
        }





		/// <summary>スレッド操作</summary>

		private static System.Threading.Mutex m_mutex = new System.Threading.Mutex();


	}
}
