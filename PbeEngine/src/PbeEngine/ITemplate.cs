/*
 * Declares the metadata of one template: its ids, folders, media paths, scene count, total length
 * in milliseconds, music channel, names and texts, and the title types it allows.
 */
using System;
using System.Collections.Generic;

namespace PbeEngine
{
	/// <summary>
	/// Template metadata, as Template holds it.
	/// </summary>
	public interface ITemplate
	{
		string Guid { get; set; }
		string TemplateDirectory { get; set; }
		string ThumbnailPath { get; set; }
		string DefaultBGMPath { get; set; }
		string ImageMobiePath { get; set; }
		Int32 SceneCount { get; set; }
		Int32 TotalMillisecond { get; set; }
		Int32 MusicChannelID { get; set; }
		string TemplateName { get; set; }
		string TemplateDescription { get; set; }
		string CategoryName { get; set; }
		string AudioTitle { get; set; }
		string VmePath { get; set; }
		/// <summary>
		/// There is no setter, so callers change the list's contents rather than replacing the
		/// list.
		/// </summary>
		IList<int> ValidTitleType { get; }
	}
}
