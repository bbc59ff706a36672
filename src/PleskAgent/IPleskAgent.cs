/*
 * Contract each version agent implements: stamp dump format fields and report a platform
 * identifier.
 */
using System;

namespace PleskAgent
{
	public interface IPleskAgent
	{
		#region IPleskAgent Members

		ForeignMigratorCore.DumpDescription InitializeDump(ForeignMigratorCore.DumpDescription dumpDesc);
		
		string PlatformID {get;}

		#endregion
	}
}
