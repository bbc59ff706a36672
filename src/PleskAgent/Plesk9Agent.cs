/*
 * Marks a dump description with the shared format ID and a three-part format version, and exposes
 * a fixed platform identifier.
 */
using System;
using ForeignMigratorCore;

namespace PleskAgent
{
	public class Plesk9Agent : IPleskAgent
	{
		#region IPleskAgent Members

		public DumpDescription InitializeDump(DumpDescription dumpDesc)
		{
			dumpDesc.m_FormatID = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
			// Build is 0 here, so the version prints as 9.0.0; two-part versions leave Build at
			// -1.
			dumpDesc.m_FormatVersion = new Version(9, 0, 0);
			return dumpDesc;
		}

		public string PlatformID
		{
			get { return "{3A443229-0EA2-4b75-96B4-247BA11BDF62}"; }
		}

		#endregion
	}
}
