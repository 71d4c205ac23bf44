/*
 * Empty serializable subclass adding no members to BaseConfiguration.
 */
using System;
using System.Xml.Serialization;

namespace GaldaBex
{
	[Serializable()]
	public class MindManagerConfiguration : BaseConfiguration
	{
        public MindManagerConfiguration()
		{
		}
	}
}
