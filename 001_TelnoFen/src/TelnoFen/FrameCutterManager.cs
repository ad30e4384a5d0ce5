#pragma warning disable 1591

namespace TelnoFen
{
    using System;




    /// <summary>

    /// FrameCutterの処理を管理するクラス

    /// </summary>

    internal class FrameCutterManager : System.Windows.Threading.DispatcherObject, System.IDisposable
    {

		private string m_xmlFilePath;

		private IFrameCutCallbackRef m_pFrameCutCallbackRef;

		private FrameCutHandler m_pFrameCutHandler;

		private unsafe FrameCutData* m_pFrameCutData;

		private unsafe CThreadManager* m_pThreadManager;

		private unsafe CRemainCountRef* m_pRemainCountRef;

		/// <summary>
		/// Single shared instance. CreateInstance reuses it and overwrites its path and callback,
		/// so a later job replaces an earlier caller's settings.
		/// </summary>
		private static FrameCutterManager m_FrameCutterManager;

		/// <summary>
		/// Private, so instances come only from CreateInstance. The events are wired once per
		/// instance, which keeps each callback from firing twice.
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

            UnInitCallback();


		}

		/// <summary>
		/// If no thread manager exists, the call is ignored.
		/// </summary>
		public unsafe void Cancel()

		{

			if (null != m_pThreadManager)

			{

				m_pThreadManager->Cancel();

			}

		}

		public virtual FrameCutHandler CallBackEvent

		{

			// The handler is created on first access, so the first InitCallback call creates it.
			get
 { 
				if (null == m_pFrameCutHandler)
				{
					m_pFrameCutHandler = new FrameCutHandler();
				}
				FrameCutHandler __ret = m_pFrameCutHandler;
 				return __ret;
 			}

		}

		/// <summary>
		/// Passes only the event data on. While no callback reference is set, the event is dropped.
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

		private void UnInitCallback()

		{

			// A new delegate is enough for removal, because delegate equality compares the target
			// and the method.
			CallBackEvent.OnStart -= new FrameCutStartHandler(OnStart);

			CallBackEvent.OnComplete -= new FrameCutCompleteHandler(OnComplete);

			CallBackEvent.OnEnd -= new FrameCutEndHandler(OnEnd);

			CallBackEvent.OnError -= new FrameCutErrorHandler(OnError);

			CallBackEvent.OnCancel -= new FrameCutCancelHandler(OnCancel);

		}

		public static FrameCutterManager CreateInstance(string xmlFilePath, IFrameCutCallbackRef pFrameCutCallbackRef)

		{

			// The mutex makes creation and the two assignments one step. This stops two callers
			// from mixing one's path with the other's callback.
			m_mutex.WaitOne();

			try

			{

				if (null == m_FrameCutterManager)

				{

					// As a DispatcherObject, the instance is tied to the dispatcher of the thread
					// that first creates it.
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
