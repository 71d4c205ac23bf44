/*
 * Serializable configuration type that adds nothing to BaseConfiguration.
 */
using System;

namespace GaldaBex
{
	[Serializable]
	public class ForumConfiguration : BaseConfiguration
	{
		public ForumConfiguration()
		{
		}
	}
}
