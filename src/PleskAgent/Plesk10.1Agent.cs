/*
 * Marks a dump description with the shared format ID and format version 10.1, and exposes a fixed
 * platform identifier.
 */
using System;
using ForeignMigratorCore;

namespace PleskAgent
{
	public class Plesk101Agent : IPleskAgent
	{
		#region IPleskAgent Members

		/// <summary>
		/// Mutates the passed instance and returns that same object.
		/// </summary>
		public DumpDescription InitializeDump(DumpDescription dumpDesc)
		{
			dumpDesc.m_FormatID = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
			dumpDesc.m_FormatVersion = new Version(10, 1);
			return dumpDesc;
		}

		public string PlatformID
		{
			get { return "{E96A3DBB-558B-4136-BBB1-33EACA0E2782}"; }
		}

		#endregion
	}
}
