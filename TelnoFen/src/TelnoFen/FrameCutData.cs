#pragma warning disable 1591

namespace TelnoFen
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One cutting job in unmanaged memory, as TelvotorFrameDataFactory reads it from the XML.
    /// Strings are null-terminated copies; Delete frees the whole tree.
    /// </summary>
    internal unsafe struct FrameCutData
    {
		public int Width;

		public int Height;

		public char* TargetFolder;

		public int MaterialCount;

		public FrameCutMaterial* Materials;

		/// <summary>
		/// Frees only the entries the counts cover, so a half-read job can be freed too.
		/// </summary>
		public static void Delete(FrameCutData* pData)
		{
			if (null == pData)
			{
				return;
			}
			for (int i = 0; i < pData->MaterialCount; i++)
			{
				FrameCutMaterial* pMaterial = &pData->Materials[i];
				for (int j = 0; j < pMaterial->CutPointCount; j++)
				{
					Marshal.FreeHGlobal((IntPtr)pMaterial->CutPoints[j].FileName);
				}
				Marshal.FreeHGlobal((IntPtr)pMaterial->CutPoints);
				Marshal.FreeHGlobal((IntPtr)pMaterial->Path);
			}
			Marshal.FreeHGlobal((IntPtr)pData->Materials);
			Marshal.FreeHGlobal((IntPtr)pData->TargetFolder);
			Marshal.FreeHGlobal((IntPtr)pData);
		}
    }

    /// <summary>
    /// One Material entry: the video's path and its cut points.
    /// </summary>
    internal unsafe struct FrameCutMaterial
    {
		public char* Path;

		public int CutPointCount;

		public FrameCutPoint* CutPoints;
    }

    /// <summary>
    /// One CutPoint entry: the frame number (0 is the first) and the image file to write.
    /// </summary>
    internal unsafe struct FrameCutPoint
    {
		public int Frame;

		public char* FileName;
    }
}
