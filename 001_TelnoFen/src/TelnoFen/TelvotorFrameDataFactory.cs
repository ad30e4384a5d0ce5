#pragma warning disable 1591

namespace TelnoFen
{
    using System;




    using System.Xml.Serialization;




    /// <summary>

    /// prtpのフレーム切りだし情報を生成するクラス

    /// </summary>

    internal sealed class TelvotorFrameDataFactory : ITelvotorFrameDataFactory, System.IDisposable
    {

		/// <summary>
		/// Explicit disposal and the finalizer path both end in ManagedPartDestructer, so any
		/// cleanup added there runs either way.
		/// </summary>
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
        /// Only stores the path. The file is neither opened nor checked here, so a null or missing
        /// path is not reported at construction.
        /// </summary>
        public TelvotorFrameDataFactory(string filePath)
            : base()
        {
            m_xmlPath = filePath;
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
