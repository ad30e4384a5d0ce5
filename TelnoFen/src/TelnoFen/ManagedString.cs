/*
 * Holds a managed string together with an optional native character copy, and frees that copy on
 * Dispose.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;




    internal partial class ManagedString : System.IDisposable
    {

		protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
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

		private string m_str;

		/// <summary>
		/// Freed with FreeHGlobal. It is null until allocated and reset to null after freeing, so a
		/// second Dispose does nothing.
		/// </summary>
		private unsafe char* m_pTStr;

		/// <summary>
		/// Stores the string only; no native memory is allocated here.
		/// </summary>
		public unsafe ManagedString(string str)

		{

			this.m_str = str;

			m_pTStr = null;

		}

		private void ManagedPartDispose()

		{

			FreeUnManagedString();

		}

		/// <summary>
		/// Frees the native copy, if there is one.
		/// </summary>
		private unsafe void FreeUnManagedString()

		{

			if (null != m_pTStr)

			{

				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)m_pTStr);

				m_pTStr = null;

			}

		}
	}
}
