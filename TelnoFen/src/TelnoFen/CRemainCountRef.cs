#pragma warning disable 1591

namespace TelnoFen
{
    using System.Threading;

    /// <summary>
    /// The number of cut points still to write; the worker counts it down.
    /// </summary>
    internal struct CRemainCountRef
    {
		private int m_nRemain;

		public CRemainCountRef(int nRemain)
		{
			m_nRemain = nRemain;
		}

		public int Remain
		{
			get { return Volatile.Read(ref m_nRemain); }
		}

		/// <summary>
		/// Takes one and returns what remains.
		/// </summary>
		public int Decrement()
		{
			return Interlocked.Decrement(ref m_nRemain);
		}
    }
}
