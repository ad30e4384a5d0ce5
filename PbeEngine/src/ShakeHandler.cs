/*
 * Exposes five events for the stages of a shake operation: start, end, error, progress and cancel.
 * Each public event has explicit accessors that only forward to a private backing event. Each
 * public raise_ method passes its argument on to the matching protected raise_m_ method, which
 * fires that backing event. Raising an event that has no subscribers does nothing. Disposal
 * releases nothing.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

public sealed class ShakeHandler : IDisposable
{
	#region Events
	/// <summary>
	/// The add and remove accessors only touch m_OnStart, so all subscriptions end up on that
	/// private event.
	/// </summary>
	public event ShakeStartHandler OnStart
	{
		add
		{
			m_OnStart += value;
		}
		remove
		{
			m_OnStart -= value;
		}
	}
	/// <summary>
	/// The sender argument is ignored, and handlers always receive this ShakeHandler as the sender;
	/// Param is passed through unchanged.
	/// </summary>
	public void raise_OnStart(Object sender, IEventArgs Param)
	{
		raise_m_OnStart(this, Param);
	}
	public event ShakeEndHandler OnEnd
	{
		add
		{
			m_OnEnd += value;
		}
		remove
		{
			m_OnEnd -= value;
		}
	}
	public void raise_OnEnd(Object sender, IEventArgs Param)
	{
		raise_m_OnEnd(this, Param);
	}
	public event ShakeErrorHandler OnError
	{
		add
		{
			m_OnError += value;
		}
		remove
		{
			m_OnError -= value;
		}
	}
	public void raise_OnError(Object sender, IEventArgs Param)
	{
		raise_m_OnError(this, Param);
	}
	public event ShakeProgressHandler OnProgress
	{
		add
		{
			m_OnProgress += value;
		}
		remove
		{
			m_OnProgress -= value;
		}
	}
	public void raise_OnProgress(Object sender, IEventArgs Param)
	{
		raise_m_OnProgress(this, Param);
	}
	public event ShakeCancelHandler OnCancel
	{
		add
		{
			m_OnCancel += value;
		}
		remove
		{
			m_OnCancel -= value;
		}
	}
	public void raise_OnCancel(Object sender, IEventArgs Param)
	{
		raise_m_OnCancel(this, Param);
	}
	#endregion Events

	#region Private Events
	private event ShakeStartHandler m_OnStart;
	protected void raise_m_OnStart(object sender, IEventArgs e)
	{
		// Copying the delegate to a local first means that if another thread removes the last
		// handler between the null check and the call, the call cannot hit null.
		ShakeStartHandler Handler = m_OnStart;
		if (Handler != null)
		{
			Handler(sender, e);
		}
	}
	private event ShakeEndHandler m_OnEnd;
	protected void raise_m_OnEnd(object sender, IEventArgs e)
	{
		ShakeEndHandler Handler = m_OnEnd;
		if (Handler != null)
		{
			Handler(sender, e);
		}
	}
	private event ShakeErrorHandler m_OnError;
	protected void raise_m_OnError(object sender, IEventArgs e)
	{
		ShakeErrorHandler Handler = m_OnError;
		if (Handler != null)
		{
			Handler(sender, e);
		}
	}
	private event ShakeProgressHandler m_OnProgress;
	protected void raise_m_OnProgress(object sender, IEventArgs e)
	{
		ShakeProgressHandler Handler = m_OnProgress;
		if (Handler != null)
		{
			Handler(sender, e);
		}
	}
	private event ShakeCancelHandler m_OnCancel;
	protected void raise_m_OnCancel(object sender, IEventArgs e)
	{
		ShakeCancelHandler Handler = m_OnCancel;
		if (Handler != null)
		{
			Handler(sender, e);
		}
	}
	#endregion Private Events	
	#region ShakeHandler
	private void OnDispose()
	{
	}
	private void OnFinalize()
	{
	}
	/// <summary>
	/// Both branches reach empty methods, so disposing this handler does not detach subscribers or
	/// free anything.
	/// </summary>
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
}
