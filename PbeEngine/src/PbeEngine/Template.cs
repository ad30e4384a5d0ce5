/*
 * Holds the descriptive data of one template as plain settable properties: identifiers, directory
 * and media paths, scene count, total length in milliseconds, music channel and text fields.
 * Nothing is validated or derived, and each setter stores its value exactly as given. Disposal
 * follows the usual Dispose pattern but releases nothing, since both of its branches end in an
 * empty method.
 */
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
	sealed class Template : ITemplate, IDisposable
	{
		#region Constructor
		/// <summary>
		/// Strings start as null and numbers as zero, so a template read before it is filled
		/// reports no paths and zero length. Only the title-type list is created here.
		/// </summary>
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
			// Creating the list here means ValidTitleType, which has no setter, never returns
			// null, and callers fill it in place.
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
				return m_Guid;
			}
			set 
			{
				m_Guid = value;
			}
		}
		public string TemplateDirectory
		{
			get 
			{
				return m_TemplateDirectory;
			}
			set 
			{
				m_TemplateDirectory = value;
			}
		}
		public string ThumbnailPath
		{
			get 
			{
				return m_ThumbnailPath;
			}
			set 
			{
				m_ThumbnailPath = value;
			}
		}
		public string DefaultBGMPath
		{
			get 
			{
				return m_DefaultBGMPath;
			}
			set 
			{
				m_DefaultBGMPath = value;
			}
		}
		public string ImageMobiePath
		{
			get 
			{
				return m_ImageMobiePath;
			}
			set 
			{
				m_ImageMobiePath = value;
			}
		}
		public Int32 SceneCount
		{
			get 
			{
				return m_SceneCount;
			}
			set 
			{
				m_SceneCount = value;
			}
		}
		public Int32 TotalMillisecond
		{
			get 
			{
				return m_TotalMillisecond;
			}
			set 
			{
				m_TotalMillisecond = value;
			}
		}
		public Int32 MusicChannelID
		{
			get 
			{
				return m_MusicChannelID;
			}
			set 
			{
				m_MusicChannelID = value;
			}
		}
		public string TemplateName
		{
			get 
			{
				return m_TemplateName;
			}
			set 
			{
				m_TemplateName = value;
			}
		}
		public string TemplateDescription
		{
			get 
			{
				return m_TemplateDescription;
			}
			set 
			{
				m_TemplateDescription = value;
			}
		}
		public string CategoryName
		{
			get 
			{
				return m_CategoryName;
			}
			set 
			{
				m_CategoryName = value;
			}
		}
		public string AudioTitle
		{
			get 
			{
				return m_AudioTitle;
			}
			set 
			{
				m_AudioTitle = value;
			}
		}
		public string VmePath
		{
			get 
			{
				return m_VmePath;
			}
			set 
			{
				m_VmePath = value;
			}
		}
		/// <summary>
		/// Returns the stored list itself, not a copy, so adding or removing entries through this
		/// property changes the template's own contents.
		/// </summary>
		public IList<int> ValidTitleType
		{
			get 
			{
				return m_ValidTitleType;
			}
		}
		#endregion
		#region private
		private void OnDispose()
		{
			OnFinalize();
		}
		private void OnFinalize()
		{
		}
		#endregion
		#region IDisposable member
		/// <summary>
		/// The disposing branch goes through OnDispose to OnFinalize, and the other branch calls
		/// OnFinalize directly; OnFinalize is empty, so neither path frees anything.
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

}
