/*
 * Dispatches the five notifications of a frame-cut job (start, end, error, complete and cancel) to
 * the handlers attached to them. Each public event keeps its subscribers in a matching private
 * event field. Each public raise_ method forwards to a protected raise_m_ method, which returns
 * when that field is null and otherwise invokes it. FrameCutterManager attaches its forwarders
 * when it is constructed, and its worker thread calls the raise_ methods, so handlers run on that
 * worker thread.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;

    using System.Collections.Generic;




    internal sealed class FrameCutHandler : System.IDisposable
    {



        public FrameCutHandler()
            : base()
        {}
		/// <summary>
		/// Both helpers are empty, so neither branch releases anything; handlers stay attached
		/// until they are removed with -=.
		/// </summary>
		protected void Dispose(bool isDisposing)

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

		}

		private void ManagedPartDispose()

		{

		}
		
		
		/// <summary>
		/// Handlers are combined into m_OnStart. Synchronized makes the add and remove accessors
		/// lock on this instance, so concurrent subscriptions do not overwrite each other's
		/// delegate chains.
		/// </summary>
		public event FrameCutStartHandler OnStart
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnStart = (FrameCutStartHandler)System.Delegate.Combine(m_OnStart, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_OnStart = (FrameCutStartHandler)System.Delegate.Remove(m_OnStart, value);
            }
		}
		/// <summary>
		/// The sender argument is ignored and this handler object is passed on instead, so
		/// subscribers always see the FrameCutHandler as sender.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnStart(object sender, IEventArgs e)
	    {
            raise_m_OnStart(this, e);
        }
        /// <summary>
        /// Follows the same pattern as OnStart, using m_OnEnd as its store.
        /// </summary>
        public event FrameCutEndHandler OnEnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnEnd = (FrameCutEndHandler)System.Delegate.Combine(m_OnEnd, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_OnEnd = (FrameCutEndHandler)System.Delegate.Remove(m_OnEnd, value);
            }
		}
		/// <summary>
		/// As with raise_OnStart, the given sender is replaced by this.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnEnd(object sender, IEventArgs e)
	    {
            raise_m_OnEnd(this, e);
        }
        /// <summary>
        /// Follows the same pattern as OnStart, using m_OnError as its store.
        /// </summary>
        public event FrameCutErrorHandler OnError
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnError = (FrameCutErrorHandler)System.Delegate.Combine(m_OnError, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_OnError = (FrameCutErrorHandler)System.Delegate.Remove(m_OnError, value);
            }
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnError(object sender, IEventArgs e)
	    {
            raise_m_OnError(this, e);
        }
        /// <summary>
        /// Follows the same pattern as OnStart, using m_OnComplete as its store.
        /// </summary>
        public event FrameCutCompleteHandler OnComplete
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnComplete = (FrameCutCompleteHandler)System.Delegate.Combine(m_OnComplete, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_OnComplete = (FrameCutCompleteHandler)System.Delegate.Remove(m_OnComplete, value);
            }
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnComplete(object sender, IEventArgs e)
	    {
            raise_m_OnComplete(this, e);
        }
        /// <summary>
        /// Follows the same pattern as OnStart, using m_OnCancel as its store.
        /// </summary>
        public event FrameCutCancelHandler OnCancel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_OnCancel = (FrameCutCancelHandler)System.Delegate.Combine(m_OnCancel, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_OnCancel = (FrameCutCancelHandler)System.Delegate.Remove(m_OnCancel, value);
            }
		}
		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnCancel(object sender, IEventArgs e)
	    {
            raise_m_OnCancel(this, e);
        }




		/// <summary>
		/// Backing delegate for OnStart. It is null while no handler is attached.
		/// </summary>
		private event FrameCutStartHandler m_OnStart;
		
		
		/// <summary>
		/// Returns without doing anything when no handler is attached. Otherwise it calls each
		/// combined handler in order on the caller's thread, and an exception thrown by one handler
		/// stops the handlers after it.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_m_OnStart(object sender, IEventArgs e)
	    {
            if( null == m_OnStart )
            {
                return;
            }
			m_OnStart(sender,e);
        }
		/// <summary>
		/// Backing delegate for OnEnd. It is null while no handler is attached.
		/// </summary>
		private event FrameCutEndHandler m_OnEnd;
		
		
		/// <summary>
		/// Same null check and invocation as raise_m_OnStart.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_m_OnEnd(object sender, IEventArgs e)
	    {
            if( null == m_OnEnd )
            {
                return;
            }
			m_OnEnd(sender,e);
        }
		/// <summary>
		/// Backing delegate for OnError. It is null while no handler is attached.
		/// </summary>
		private event FrameCutErrorHandler m_OnError;
		
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_m_OnError(object sender, IEventArgs e)
	    {
            if( null == m_OnError )
            {
                return;
            }
			m_OnError(sender,e);
        }
		/// <summary>
		/// Backing delegate for OnComplete. It is null while no handler is attached.
		/// </summary>
		private event FrameCutCompleteHandler m_OnComplete;
		
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_m_OnComplete(object sender, IEventArgs e)
	    {
            if( null == m_OnComplete )
            {
                return;
            }
			m_OnComplete(sender,e);
        }
		/// <summary>
		/// Backing delegate for OnCancel. It is null while no handler is attached.
		/// </summary>
		private event FrameCutCancelHandler m_OnCancel;
		
		
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_m_OnCancel(object sender, IEventArgs e)
	    {
            if( null == m_OnCancel )
            {
                return;
            }
			m_OnCancel(sender,e);
        }

	}
}
