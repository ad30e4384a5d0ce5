/*
 * Public entry point for cutting frames. It keeps one process-wide instance that hands each
 * request to the shared FrameCutterManager. Get the instance from CreateInstance, then call Cut
 * with an XML path and a callback, or Cancel to stop the running job. Dispose disposes the current
 * manager, so the next Cut gets a new one.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;





    /// <summary>

    /// フレーム画像を切り出すクラス

    /// C#管理部動作保証のため、

    /// シングルトンクラスとする

    /// </summary>

    public class ImageGenerator : System.IDisposable
    {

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

		private void ImAlsoDisposed()

		{

			ManagedPartDispose();

		}

		private void ManagedPartDispose()

		{

			// Disposing the manager also clears FrameCutterManager's shared slot, so a later Cut
			// builds and wires a fresh manager.
			if (null != m_pFrameCutterManager)

			{

				m_pFrameCutterManager.Dispose();


				m_pFrameCutterManager = null;

			}



		}

		private ImageGenerator()

		{

			m_pFrameCutterManager = null;

		}

		/// <summary>
		/// Returns as soon as the worker has started. Results arrive later through the callback, on
		/// the worker thread.
		/// </summary>
		public void Cut(string xmlPath, IFrameCutCallbackRef pFrameCutCallbackRef)

		{

			m_pFrameCutterManager = FrameCutterManager.CreateInstance(xmlPath, pFrameCutCallbackRef);

			m_pFrameCutterManager.Cut();

		}

		public void Cancel()

		{

			if(null != m_pFrameCutterManager) 

			{

				m_pFrameCutterManager.Cancel();

			}

		}

		public static ImageGenerator CreateInstance()

		{

			// Double-checked creation: the outer test skips the mutex once the instance exists,
			// and the inner test keeps two racing callers from creating two instances.
			if( null == m_ImageGenerator ) 

			{

				m_mutex.WaitOne();

				try

				{

					if( null == m_ImageGenerator )

					{

						m_ImageGenerator = new ImageGenerator();

					}

				}

				finally

				{

					m_mutex.ReleaseMutex();

				}

			}

			return m_ImageGenerator;

		}


		

		FrameCutterManager m_pFrameCutterManager;
		

		static ImageGenerator m_ImageGenerator;

		/// <summary>スレッド操作</summary>

		private static System.Threading.Mutex m_mutex = new System.Threading.Mutex();
	}
}
