/*
 * Pairs a type string with a text string for one title, both null until set. Dispose follows the
 * standard pattern, but OnDispose and OnFinalize are both empty, so disposing frees nothing.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace PbeEngine
{
	public class Title : IDisposable
	{
		#region Constructor
		public Title()
		{
			m_Type = null;
			m_Text = null;
		}
		#endregion
		#region Member
		private string m_Type;
		private string m_Text;
		#endregion
		#region Public Property		
		public string Type
		{
			get 
			{
				return m_Type;
			}
			set 
			{
				m_Type = value;
			}
		}
		public string Text
		{
			get 
			{
				return m_Text;
			}
			set 
			{
				m_Text = value;
			}
		}
		#endregion
		#region private
		private void OnDispose()
		{
		}
		private void OnFinalize()
		{
		}
		#endregion
		#region IDisposable member
		/// <summary>
		/// Being virtual, this lets a subclass release its own resources while keeping the public
		/// Dispose entry point.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool bDisposing)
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
}
