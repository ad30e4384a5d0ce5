using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;

namespace PbeEngine
{
	/// <summary>
	/// Template metadata; strings start null and numbers start at zero until a loader fills them
	/// in.
	/// </summary>
	sealed class Template : ITemplate, IDisposable
	{
		#region Constructor
		public Template()
		{
			m_Guid = null;
			m_TemplateDirectory = null;
			m_ThumbnailPath = null;
			m_DefaultBGMPath = null;
			m_ImageMobiePath = null;
			m_SceneCount = 0;
			m_TotalMillisecond = 0;
			m_MusicChannelID = 0;
			m_TemplateName = null;
			m_TemplateDescription = null;
			m_CategoryName = null;
			m_AudioTitle = null;
			m_VmePath = null;
			// Created once here, so ValidTitleType is never null.
			m_ValidTitleType = new List<int>();
		}
		#endregion
		#region Member
		private string m_Guid;
		private string m_TemplateDirectory;
		private string m_ThumbnailPath;
		private string m_DefaultBGMPath;
		private string m_ImageMobiePath;
		private Int32 m_SceneCount;
		private Int32 m_TotalMillisecond;
		private Int32 m_MusicChannelID;
		private string m_TemplateName;
		private string m_TemplateDescription;
		private string m_CategoryName;
		private string m_AudioTitle;
		private string m_VmePath;
		private IList<int> m_ValidTitleType;
		#endregion
		#region Public Property
		public string Guid
		{
			get 
			{
				string result = m_Guid;
				return result;
			}
			set 
			{
				m_Guid = value;
				return;
			}
		}
		public string TemplateDirectory
		{
			get 
			{
				string result = m_TemplateDirectory;
				return result;
			}
			set 
			{
				m_TemplateDirectory = value;
				return;
			}
		}
		public string ThumbnailPath
		{
			get 
			{
				string result = m_ThumbnailPath;
				return result;
			}
			set 
			{
				m_ThumbnailPath = value;
				return;
			}
		}
		public string DefaultBGMPath
		{
			get 
			{
				string result = m_DefaultBGMPath;
				return result;
			}
			set 
			{
				m_DefaultBGMPath = value;
				return;
			}
		}
		public string ImageMobiePath
		{
			get 
			{
				string result = m_ImageMobiePath;
				return result;
			}
			set 
			{
				m_ImageMobiePath = value;
				return;
			}
		}
		public Int32 SceneCount
		{
			get 
			{
				Int32 result = m_SceneCount;
				return result;
			}
			set 
			{
				m_SceneCount = value;
				return;
			}
		}
		/// <summary>
		/// In milliseconds, e.g. 90000 means a 90-second video.
		/// </summary>
		public Int32 TotalMillisecond
		{
			get 
			{
				Int32 result = m_TotalMillisecond;
				return result;
			}
			set 
			{
				m_TotalMillisecond = value;
				return;
			}
		}
		public Int32 MusicChannelID
		{
			get 
			{
				Int32 result = m_MusicChannelID;
				return result;
			}
			set 
			{
				m_MusicChannelID = value;
				return;
			}
		}
		public string TemplateName
		{
			get 
			{
				string result = m_TemplateName;
				return result;
			}
			set 
			{
				m_TemplateName = value;
				return;
			}
		}
		public string TemplateDescription
		{
			get 
			{
				string result = m_TemplateDescription;
				return result;
			}
			set 
			{
				m_TemplateDescription = value;
				return;
			}
		}
		public string CategoryName
		{
			get 
			{
				string result = m_CategoryName;
				return result;
			}
			set 
			{
				m_CategoryName = value;
				return;
			}
		}
		public string AudioTitle
		{
			get 
			{
				string result = m_AudioTitle;
				return result;
			}
			set 
			{
				m_AudioTitle = value;
				return;
			}
		}
		public string VmePath
		{
			get 
			{
				string result = m_VmePath;
				return result;
			}
			set 
			{
				m_VmePath = value;
				return;
			}
		}
		/// <summary>
		/// Read-only property returning the same list instance, so callers change allowed title
		/// types by editing it in place.
		/// </summary>
		public IList<int> ValidTitleType
		{
			get 
			{
				IList<int> result = m_ValidTitleType;
				return result;
			}
		}
		#endregion
		#region private
		/// <summary>
		/// Routes through OnFinalize so both dispose paths share one cleanup, which is currently
		/// empty.
		/// </summary>
		private void OnDispose()
		{
			OnFinalize();
		}
		private void OnFinalize()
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
			else
			{				
				OnFinalize();
			}
			return;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion	
	}

}
