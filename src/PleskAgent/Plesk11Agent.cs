/*
 * Marks a dump description with the shared format ID and format version 11.0, and exposes a fixed
 * platform identifier.
 */
using System;
using ForeignMigratorCore;

namespace PleskAgent
{
	public class Plesk110Agent : IPleskAgent
	{
		#region IPleskAgent Members

		/// <summary>
		/// Mutates the passed instance and returns that same object.
		/// </summary>
		public DumpDescription InitializeDump(DumpDescription dumpDesc)
		{
			dumpDesc.m_FormatID = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
			dumpDesc.m_FormatVersion = new Version(11, 0);
			return dumpDesc;
		}

		public string PlatformID
		{
			get { return "{963F3209-6111-41c4-86EE-0C51FDCD04D2}"; }
		}

		#endregion
	}
}
