using MelmeVex;

namespace SymeRix
{
	public partial class Link
	{
		/// <summary>
		/// The working time the successor waits after the predecessor's end point (negative for a
		/// lead).
		/// </summary>
		public unsafe Duration Lag
		{
			get { m_pLag = new Duration(Module1.Of<tdiproject.LinkState>(m_pLink).Lag, Duration.DISPLAYFORMAT.Days); return m_pLag; }
		}

		/// <summary>
		/// Actual less estimated work of the assignment.
		/// </summary>
		public unsafe Duration WorkVariance
		{
			get { m_pWorkVariance = new Duration(m_pLink->GetWorkActual() - m_pLink->GetWorkEstimate(), Duration.DISPLAYFORMAT.Hours); return m_pWorkVariance; }
		}
	}
}
