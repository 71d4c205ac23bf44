/*
 * Wraps a native meeting pointer as a ProjectItem. The constructor gives the base the pointer cast
 * to the common base type and keeps the typed copy. GetRawPointer returns that copy until
 * MyDispose clears it.
 */
using System;

using MeldaNo;
using MelmeVex;
using SymeRix;

namespace SymeRix
{
	public class Meeting : ProjectItem, IDisposable
	{
		private unsafe tdiproject.Meeting* m_pMeeting = null;

		#region Methods - Initialization

		private void initialize()
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		#endregion

		#region Destructor Override - MyDispose

		protected override unsafe void MyDispose(bool isDisposing)
		{
			Logger.EnteringMethod();

			m_pMeeting = null;
			base.MyDispose(isDisposing);

			Logger.ExitingMethod();
		}

		#endregion

		#region Methods - Construction

		public unsafe Meeting(tdiproject.Meeting* pMeeting) : base((tdiproject.Base*)pMeeting)
		{
			bool ok = false;
			// If the assignment throws, ok stays false and the finally block disposes the
			// half-built object before the exception leaves the constructor.
			try
			{
				m_pMeeting = pMeeting;
				ok = true;
			}
			finally
			{
				if( !ok )
					Dispose(true);
			}
		}

		public unsafe tdiproject.Meeting* GetRawPointer()
		{
			return m_pMeeting;
		}

		#endregion
	}
}
