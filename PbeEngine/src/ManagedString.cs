/*
 * Keeps a managed string alongside a pointer to an unmanaged ushort buffer, which starts as null.
 * Disposing with true goes through OnDispose to FreeUnManagedString, which releases the buffer
 * with FreeHGlobal.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal partial class ManagedString : IDisposable
{
	#region Member
	#region Constructor
	unsafe public ManagedString(string str)
	{
		m_str = str;
		m_pTStr = null;
	}
	#endregion
	private string m_str;
	private unsafe ushort* m_pTStr;
	#endregion
	#region private
	private void OnDispose()
	{
		FreeUnManagedString();
	}
	/// <summary>
	/// Frees the unmanaged copy, if there is one.
	/// </summary>
	private unsafe void FreeUnManagedString()
	{
		if (m_pTStr != null)
		{
			Marshal.FreeHGlobal((IntPtr)m_pTStr);
			// Resetting to null turns a repeated Dispose into a no-op instead of freeing the same
			// block twice.
			m_pTStr = null;
		}
	}
	#endregion
	#region IDisposable member
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
	{
		if (bDisposing)
		{
			OnDispose();
		}
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
};
