/*
 * Parses a frame-cut XML file into a tree of natively allocated structs. The root holds the target
 * folder, width, height and a Material array, and each Material holds a path and a CutPoint array
 * of output file names and frame numbers. Strings are copied with StringToHGlobalUni and arrays
 * are allocated with AllocHGlobal, so the caller releases the whole tree with FrameCutData.Delete.
 * A load or parse failure frees whatever part of the tree was built and returns null.
 */
#pragma warning disable 1591

namespace TelnoFen
{
    using System;




    using System.Runtime.InteropServices;

    using System.Xml;

    using System.Xml.Serialization;




    /// <summary>

    /// prtpのフレーム切りだし情報を生成するクラス

    /// </summary>

    internal sealed class TelvotorFrameDataFactory : ITelvotorFrameDataFactory, System.IDisposable
    {

		protected void Dispose(bool isDisposing)

        {
        
            if (isDisposing)
            {
                ManagedPartDispose();

            }
            else
            {

                ManagedPartDestructer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // ファイナライズを抑制する。
            GC.SuppressFinalize(this);
        }




        /// <summary>
        /// Stores the path only. The file is not read until GetTelvotorFrameCutData is called.
        /// </summary>
        public TelvotorFrameDataFactory(string filePath)
            : base()
        {
            m_xmlPath = filePath;
        }


		/// <summary>
		/// Reads the XML into a FrameCutData that FrameCutData.Delete frees, and writes the number
		/// of Material entries. A file that can't be read gives null.
		/// </summary>
		public unsafe FrameCutData* GetTelvotorFrameCutData(int* materialCount)
		{
			FrameCutData* pData = null;
			try
			{
				XmlDocument pDocument = new XmlDocument();
				pDocument.Load(m_xmlPath);
				// The indexer returns the document's first child element with this name. If the
				// root element has a different name, the method returns null before allocating
				// anything.
				XmlElement pRoot = pDocument[TELVOTOR_FRAME_CUT];
				if (null == pRoot)
				{
					return null;
				}
				// A bare name in SelectNodes matches only direct Material children of the root.
				XmlNodeList pMaterials = pRoot.SelectNodes(MATERIAL);

				pData = (FrameCutData*)Marshal.AllocHGlobal(sizeof(FrameCutData));
				*pData = new FrameCutData();
				pData->TargetFolder = (char*)Marshal.StringToHGlobalUni(pRoot.GetAttribute(TARGET_FOLDER));
				// A missing or non-numeric width or height makes int.Parse throw, and the catch
				// then frees what has been built so far.
				pData->Width = int.Parse(pRoot.GetAttribute(WIDTH));
				pData->Height = int.Parse(pRoot.GetAttribute(HEIGHT));
				// AllocHGlobal leaves the array uninitialized, so each element is assigned a new
				// struct before its fields are set.
				pData->Materials = (FrameCutMaterial*)Marshal.AllocHGlobal(sizeof(FrameCutMaterial) * pMaterials.Count);
				for (int i = 0; i < pMaterials.Count; i++)
				{
					XmlElement pMaterialElement = (XmlElement)pMaterials[i];
					XmlNodeList pCutPoints = pMaterialElement.SelectNodes(CUTPOINT);
					FrameCutMaterial* pMaterial = &pData->Materials[i];
					*pMaterial = new FrameCutMaterial();
					// The count is raised right after an element is initialized, so when a later
					// parse throws, the catch passes Delete only entries that were set up.
					pData->MaterialCount = i + 1;
					pMaterial->Path = (char*)Marshal.StringToHGlobalUni(pMaterialElement.GetAttribute(PATH));
					pMaterial->CutPoints = (FrameCutPoint*)Marshal.AllocHGlobal(sizeof(FrameCutPoint) * pCutPoints.Count);
					for (int j = 0; j < pCutPoints.Count; j++)
					{
						XmlElement pCutPointElement = (XmlElement)pCutPoints[j];
						FrameCutPoint* pCutPoint = &pMaterial->CutPoints[j];
						*pCutPoint = new FrameCutPoint();
						// Follows the same rule as MaterialCount, so CutPointCount covers only
						// initialized points.
						pMaterial->CutPointCount = j + 1;
						pCutPoint->FileName = (char*)Marshal.StringToHGlobalUni(pCutPointElement.GetAttribute(FILENAME));
						// A missing or non-numeric frame attribute also throws and leads to the
						// catch.
						pCutPoint->Frame = int.Parse(pCutPointElement.GetAttribute(FRAME));
					}
				}
			}
			catch (Exception)
			{
				// pData is still null here if Load or an earlier step threw before the allocation.
				FrameCutData.Delete(pData);
				return null;
			}
			*materialCount = pData->MaterialCount;
			return pData;
		}

		/// <summary>
		/// Overload for callers that only need the pointer. The count is also available as
		/// MaterialCount on the result.
		/// </summary>
		public unsafe FrameCutData* GetTelvotorFrameCutData()
		{
			int materialCount = 0;
			return GetTelvotorFrameCutData(&materialCount);
		}

		private void ManagedPartDispose()

		{

            ManagedPartDestructer();

		}

		private void ManagedPartDestructer()

		{

		}
		
		
		/// <summary>xmlファイルパスを格納</summary>

		private string m_xmlPath;
		
		/// <summary>ルートエントリ名</summary>

		private const string TELVOTOR_FRAME_CUT = "TelvotorFrameCut";

        /// <summary>横幅</summary>

        private const string WIDTH = "width";

        /// <summary>縦幅</summary>

        private const string HEIGHT = "height";

        /// <summary>出力フォルダ名</summary>

        private const string TARGET_FOLDER = "targetFolder";

        /// <summary>素材情報のエントリ名</summary>

        private const string MATERIAL = "Material";

        /// <summary>pathのエントリ名</summary>

        private const string PATH = "path";

		/// <summary>カットポイントエントリ名</summary>

		private const string CUTPOINT = "CutPoint";

		/// <summary>フレーム情報エントリ名</summary>

		private const string FRAME = "frame";

		/// <summary>ファイル名エントリ名</summary>

		private const string FILENAME = "fileName";
	}
}
