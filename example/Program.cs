// Does the migration manager's part: picks the agent for the source server's Plesk version and drives it through IAgent.
using System;
using System.Collections.Generic;
using ForeignMigratorCore;
using PleskAgent;
using PleskBackup;

static class Program
{
	/// <summary>
	/// Passes PsaInfoBase and the version agent type TAgent as the two type arguments of
	/// PleskAgentImpl, so each table entry yields an IAgent.
	/// </summary>
	static IAgent Create<TAgent>() where TAgent : class, IPleskAgent, new()
	{
		return new PleskAgentImpl<PsaInfoBase, TAgent>();
	}

	/// <summary>
	/// Keys are the version strings accepted as the first argument, and each value builds an agent
	/// only when Main calls it, so only the chosen version is constructed.
	/// </summary>
	static readonly Dictionary<string, Func<IAgent>> s_agents = new Dictionary<string, Func<IAgent>>
	{
		{ "9.0", Create<Plesk9Agent> },
		{ "10.0", Create<Plesk100Agent> },
		{ "10.1", Create<Plesk101Agent> },
		{ "10.2", Create<Plesk102Agent> },
		{ "10.3", Create<Plesk103Agent> },
		{ "10.4", Create<Plesk104Agent> },
		{ "11.0", Create<Plesk110Agent> },
		{ "11.1", Create<Plesk111Agent> },
		{ "12.0", Create<Plesk120Agent> },
	};

	static int Main(string[] args)
	{
		Func<IAgent> create;
		// Needs exactly three arguments and an exact key match: "10.4" is found, but "10.4.0" gets
		// the usage text and exit code 1. When the count is wrong, args[0] is never read.
		if (args.Length != 3 || !s_agents.TryGetValue(args[0], out create))
		{
			Console.Error.WriteLine(String.Format("usage: example VERSION HOST ACCOUNTS; known versions: {0}", String.Join(", ", s_agents.Keys)));
			return 1;
		}
		IAgent agent = create();
		// Initialize has to come before the info and dump calls, because the tests show those
		// throw InvalidOperationException otherwise. Its bool result is not checked here.
		agent.Initialize(new MigrationParameters { m_SourceHost = args[1] });
		Console.WriteLine(String.Format("PlatformID: {0}\nAgentVersion: {1}\nStatus: {2}", agent.PlatformID, agent.AgentVersion, agent.Status));
		Console.WriteLine(agent.GetQuickInfoXml());
		Console.WriteLine(agent.GetShallowInfoXml());
		Console.WriteLine(agent.GetIPAddressesXml(args[2]));
		// InitializeDump fills the format, dump file name and mysqldump path into the new
		// description, and PrepareDump then writes the accounts in args[2] to that file.
		DumpDescription dumpDesc = agent.PrepareDump(agent.InitializeDump(new DumpDescription()), args[2]);
		Console.WriteLine(String.Format("FormatID: {0}\nFormatVersion: {1}\nDump file: {2}\nmysqldump: {3}\nStatus: {4}",
			dumpDesc.m_FormatID, dumpDesc.m_FormatVersion, dumpDesc.m_LocalNativeDumpFileName, dumpDesc.m_mysqlDumpBinaryPath, agent.Status));
		return 0;
	}
}
