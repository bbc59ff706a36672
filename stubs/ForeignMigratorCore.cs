// Stand-in for the migration manager's core (ForeignMigratorCore), the host that loads this agent.
// It can't be had, so this holds only the members the agent calls, written from its callers here.
using System;
using System.IO;

namespace ForeignMigratorCore
{
	public enum AgentStatus
	{
		Idle,
		Ready,
		DumpPreparation
	}

	public class DumpDescription
	{
		public string m_FormatID;
		public Version m_FormatVersion;
		public string m_LocalNativeDumpFileName;
		public string m_mysqlDumpBinaryPath;
	}

	public class MigrationParameters
	{
		public string m_SourceHost;
	}

	public static class MigratorConfig
	{
		public static string ToolsDirectory
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Tools"); }
		}
	}

	public interface IAgent
	{
		DumpDescription InitializeDump(DumpDescription dumpDesc);
		Version AgentVersion { get; }
		DumpDescription PrepareDump(DumpDescription dumpDesc, string selectedAccounts);
		string PlatformID { get; }
		bool Initialize(MigrationParameters param);
		AgentStatus Status { get; }
		string GetQuickInfoXml();
		string GetShallowInfoXml();
		string GetIPAddressesXml(string selectedAccounts);
	}
}

namespace ForeignMigratorCore.Logger
{
	public static class Logger
	{
		public static void Debug(string message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
