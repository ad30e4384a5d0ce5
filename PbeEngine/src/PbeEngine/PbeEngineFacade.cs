using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Threading;

namespace PbeEngine
{
	public sealed partial class PbeEngineFacade : IPbeEngine, IDisposable
	{
		#region Member
		/// <summary>
		/// Shared engine instance handed out by CreateInstance; it stays alive until the reference
		/// count drops back to zero.
		/// </summary>
		[NonSerialized]
		private static IPbeEngine m_pIPbeEngine = null;
		[NonSerialized]
		private unsafe static uint* m_nRef = null;
		[NonSerialized]
		private unsafe PbeManager* m_pPbeManager = null;
		#endregion
		#region Constructor
		private unsafe PbeEngineFacade()
		{
			m_pPbeManager = null;
		}
		#endregion

		#region Public
		/// <summary>
		/// Builds the shared instance on the first call and adds one reference on every call, so
		/// each call must be paired with one DeleteInstance.
		/// </summary>
		public static IPbeEngine CreateInstance()
		{
			unsafe
			{
				if(null == m_pIPbeEngine)
				{
					m_pIPbeEngine = new PbeEngineFacade();
				}

				addref();

				return m_pIPbeEngine;
			}
		}
		public static void DeleteInstance()
		{
			release();
		}
		public unsafe void ForceCancel()
		{
			// Does nothing when no native manager is attached.
			if(m_pPbeManager != null)
			{
				PbeForceCancel(m_pPbeManager);
			}
		}
		#endregion
		#region Private
		/// <summary>
		/// Does nothing when there is no counter or it is already zero. When the count reaches
		/// zero, it disposes the shared instance and frees the counter, so the next CreateInstance
		/// starts fresh.
		/// </summary>
		private unsafe static void release()
		{			
			if (m_nRef == null)
			{
				return;
			}

			if (0 == *m_nRef)
			{
				return;
			}

			// Interlocked has no uint overload, so the counter is reinterpreted as int for the
			// atomic decrement.
			// Only the caller whose decrement reaches zero frees the engine and the counter.
			if (0 == Interlocked.Decrement(ref *(int*)m_nRef))
			{
				if (m_pIPbeEngine != null)
				{
					IDisposable pDisposable = m_pIPbeEngine as IDisposable;
					if (pDisposable != null)
					{
						pDisposable.Dispose();
					}
					m_pIPbeEngine = null;
				}

				delete(m_nRef);
				m_nRef = null;
			}
		}
		/// <summary>
		/// Allocates the counter in unmanaged memory on the first call and adds one reference.
		/// </summary>
		private unsafe static void addref()
		{
			if (m_nRef == null)
			{
				m_nRef = (uint*)Marshal.AllocHGlobal(sizeof(uint));
				*m_nRef = 0;
			}

			Interlocked.Increment(ref *(int*)m_nRef);
		}
		private unsafe static void delete(uint* pRef)
		{
			Marshal.FreeHGlobal((IntPtr)pRef);
		}
		/// <summary>
		/// Reads a value under HKLM; returns null when the key is missing or no value has that
		/// name, and the name match is case-sensitive.
		/// </summary>
		private string GetPath(string key, string name)
		{
			string[] strValueNames;
			string strResult = null;
			Int32 nIndex;  

			// 레지스트리키 열기
			RegistryKey pSubKey = Registry.LocalMachine.OpenSubKey(key);

			if (pSubKey != null)
			{
				// 값인 데이터 리턴
				strValueNames = pSubKey.GetValueNames();

				for(nIndex = 0; nIndex < strValueNames.Length; nIndex ++)
				{
					if(0 == string.Compare(strValueNames[nIndex], name))
					{
						strResult = pSubKey.GetValue(strValueNames[nIndex]).ToString();
					}
				}

				pSubKey.Close();
			}

			return strResult;
		}
		private void OnDispose()
		{
			OnFinalize();
		}
		/// <summary>
		/// Frees the attached native manager, if there is one.
		/// </summary>
		private unsafe void OnFinalize()
		{
			if (m_pPbeManager != null)
			{
				Marshal.FreeHGlobal((IntPtr)m_pPbeManager);
				m_pPbeManager = null;
			}
		}
		#endregion
		#region IDisposable member
		protected void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
		{
			if (bDisposing)
			{
				OnDispose();
			}
			else
			{
				OnFinalize();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	};
}
