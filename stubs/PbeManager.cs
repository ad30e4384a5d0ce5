// Stand-in for the native PBE engine: its manager and PbeForceCancel. The real engine is native
// code outside this library; this stand-in only records that a cancel was asked for.
namespace PbeEngine
{
	internal struct PbeManager
	{
		public bool m_bCancelled;
	}

	public sealed partial class PbeEngineFacade
	{
		private unsafe static void PbeForceCancel(PbeManager* pPbeManager)
		{
			pPbeManager->m_bCancelled = true;
		}
	}
}
