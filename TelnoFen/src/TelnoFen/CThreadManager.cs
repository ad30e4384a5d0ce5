#pragma warning disable 1591

namespace TelnoFen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Runs one job on a worker thread and carries its cancel flag. It lives in unmanaged memory,
    /// so it holds the thread through a GCHandle.
    /// </summary>
    internal struct CThreadManager
    {
		private int m_nCancel;

		private IntPtr m_hThread;

		public void Start(ThreadStart pThreadProc)
		{
			Thread pThread = new Thread(pThreadProc);
			pThread.IsBackground = true;
			m_hThread = GCHandle.ToIntPtr(GCHandle.Alloc(pThread));
			pThread.Start();
		}

		/// <summary>
		/// The worker stops before its next cut point.
		/// </summary>
		public void Cancel()
		{
			Volatile.Write(ref m_nCancel, 1);
		}

		public bool IsCancel
		{
			get { return 0 != Volatile.Read(ref m_nCancel); }
		}

		/// <summary>
		/// Waits for the worker to end and lets go of it.
		/// </summary>
		public void Join()
		{
			if (IntPtr.Zero != m_hThread)
			{
				GCHandle hThread = GCHandle.FromIntPtr(m_hThread);
				((Thread)hThread.Target).Join();
				hThread.Free();
				m_hThread = IntPtr.Zero;
			}
		}
    }
}
