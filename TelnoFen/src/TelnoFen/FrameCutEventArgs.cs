/*
 * Carries a frame-cut job's progress between the worker thread and its event handlers: total and
 * finished counts, a cancel request and an error code. A new instance starts at zero counts, no
 * cancel and error code 0. FrameCutterManager uses one instance for every event of a job, so
 * values set during one event are still there for the next.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;





    internal sealed class FrameCutEventArgs : IEventArgs, System.IDisposable
    {

		protected   void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                ImAlsoDisposed();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // ファイナライズを抑制する。
            GC.SuppressFinalize(this);
        }

		private uint m_TotalNum;

		private uint m_CurrentNum;

		private bool m_Cancel;

		private int m_ErrorCode;

		public FrameCutEventArgs()

		{

			m_TotalNum = 0;

			m_CurrentNum = 0;

			m_Cancel = false;

			m_ErrorCode = 0;

		}

		private void   ImAlsoDisposed()

		{

		}

		

		public uint TotalNum

		{

			get
 { 
				return m_TotalNum;
 			}


			set
 { 

				m_TotalNum = value; 


 			}
		}

		public uint CurrentNum

		{

			get
 { 
				return m_CurrentNum;
 			}


			set
 { 

				m_CurrentNum = value; 


 			}

		}

		/// <summary>
		/// A handler sets this to stop the job. The worker checks it before each cut point, so the
		/// frame already being written still finishes.
		/// </summary>
		public bool Cancel

		{

			get
 { 
				return m_Cancel;
 			}



			set
 { 

				m_Cancel = value; 


 			}

		}

		/// <summary>
		/// 0 means success. Any other value is either the cutting process's exit code or one of
		/// FrameCutterManager's negative codes.
		/// </summary>
		public int ErrorCode

		{
			get
 { 
				return m_ErrorCode;
 			}


			set
 { 

				m_ErrorCode = value; 


 			}
 		}
    }
}
