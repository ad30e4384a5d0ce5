/*
 * Carries the state of one shake operation between its raiser and its handlers: an item total and
 * the current item number, total and spent time, a cancel flag and an error code. Every member is
 * a plain read-write property, so a handler that receives the object can also write to it,
 * including setting Cancel.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;


internal sealed class ShakeEventArgs : IEventArgs, IDisposable
{
	#region Constructor
	/// <summary>
	/// All counters start at zero and Cancel at false, so an instance that has not been filled
	/// reads as no work, no elapsed time and no error.
	/// </summary>
	public ShakeEventArgs()
	{
		m_Total = 0;
		m_CurrentNum = 0;
		m_TotalTime = 0;
		m_SpentTime = 0;
		m_Cancel = false;
		m_ErrorCode = 0;
	}
	#endregion
	#region Member
	private uint m_Total;
	private uint m_CurrentNum;
	private uint m_TotalTime;
	private uint m_SpentTime;
	private bool m_Cancel;
	private uint m_ErrorCode;
	#endregion
	#region Public Property
	public uint Total
	{
		get 
		{
			return m_Total;
		}
		set 
		{
			m_Total = value;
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
	public uint TotalTime
	{
		get 
		{
			return m_TotalTime;
		}
		set 
		{
			m_TotalTime = value;
		}
	}
	public uint SpentTime
	{
		get 
		{
			return m_SpentTime;
		}
		set 
		{
			m_SpentTime = value;
		}
	}
	public bool Cancel
	{
		// U1 marshals the bool as a single byte rather than the four-byte default, so it matches a
		// one-byte native bool.
		[return: MarshalAs(UnmanagedType.U1)]get 
		{
			return m_Cancel;
		}
		[param: MarshalAs(UnmanagedType.U1)]set 
		{
			m_Cancel = value;
		}
	}
	public uint ErrorCode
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
	#endregion
	#region private
	private void OnDispose()
	{
	}
	#endregion
	#region IDisposable member
	protected void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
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
