using System;

namespace GaldaBex
{
	/// <summary>
	/// Purchase settings. LicenseEvents names the trigger events the licence file raises when a
	/// purchase or activation code is accepted; the event number is compared as (int).
	/// </summary>
	[Serializable]
	public class PurchaseConfiguration : BaseConfiguration
	{
		public enum LicenseEvents
		{
			Activate = 1,
			Monthly = 2,
			BiMonthly = 3,
			Quarterly = 4,
			Refresh = 5
		}
	}
}
