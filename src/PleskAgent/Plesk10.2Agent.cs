/*
 * Marks a dump description with the shared format ID and format version 10.2, and exposes a fixed
 * platform identifier.
 */
using System;
using ForeignMigratorCore;

namespace PleskAgent
{
	public class Plesk102Agent : IPleskAgent
	{
		#region IPleskAgent Members

		/// <summary>
		/// Mutates the passed instance and returns that same object.
		/// </summary>
		public DumpDescription InitializeDump(DumpDescription dumpDesc)
		{
			dumpDesc.m_FormatID = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
			dumpDesc.m_FormatVersion = new Version(10, 2);
			return dumpDesc;
		}

		public string PlatformID
		{
			get { return "{93CF2730-7705-41b8-B439-F26FB460B7B2}"; }
		}

		#endregion
	}
}
