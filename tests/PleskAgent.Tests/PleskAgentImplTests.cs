/*
 * Exercises PleskAgentImpl over PsaInfoBase for each version agent type, only through the IAgent
 * interface. Agents are built by reflection from the agent type, and most tests use Plesk104Agent
 * initialized with the shared parameters. The tests fix the order of calls: Initialize must
 * succeed before any info or dump call, and InitializeDump fills the description that PrepareDump
 * then takes. Info strings must equal those of a separate PsaInfoBase built from the same
 * parameters.
 */
using System;
using System.IO;
using ForeignMigratorCore;
using PleskAgent;
using PleskBackup;
using psadumpagent;
using Xunit;

public class PleskAgentImplTests
{
	/// <summary>
	/// Shared by every test. The reference engine is built from this same object, which is why its
	/// XML can be compared with the agent's.
	/// </summary>
	static readonly MigrationParameters s_params = new MigrationParameters { m_SourceHost = "source.test" };

	static IAgent Create(Type agentType)
	{
		// Closes the open generic PleskAgentImpl<,> at run time so the theory can take the agent
		// type as data. A type that breaks the generic constraints throws here.
		return (IAgent)Activator.CreateInstance(typeof(PleskAgentImpl<,>).MakeGenericType(typeof(PsaInfoBase), agentType));
	}

	static IAgent Initialized()
	{
		IAgent agent = Create(typeof(Plesk104Agent));
		Assert.True(agent.Initialize(s_params));
		return agent;
	}

	[Theory]
	[InlineData(typeof(Plesk9Agent), "{3A443229-0EA2-4b75-96B4-247BA11BDF62}", "9.0.0")]
	[InlineData(typeof(Plesk100Agent), "{ED827883-7506-4beb-9D70-CF0826C45389}", "10.0")]
	[InlineData(typeof(Plesk101Agent), "{E96A3DBB-558B-4136-BBB1-33EACA0E2782}", "10.1")]
	[InlineData(typeof(Plesk102Agent), "{93CF2730-7705-41b8-B439-F26FB460B7B2}", "10.2")]
	[InlineData(typeof(Plesk103Agent), "{F27CEB65-ABA6-4838-8976-E97C67C61AC7}", "10.3")]
	[InlineData(typeof(Plesk104Agent), "{00C543AE-C5F2-4017-B846-EC69286A0D93}", "10.4")]
	[InlineData(typeof(Plesk110Agent), "{963F3209-6111-41c4-86EE-0C51FDCD04D2}", "11.0")]
	[InlineData(typeof(Plesk111Agent), "{3C228C95-7FF1-46f2-9683-43A247FBDF9D}", "11.1")]
	[InlineData(typeof(Plesk120Agent), "{479D8310-4117-4E7C-849F-7CA2CD39E1C8}", "11.6")]
	public void VersionAgentGivesItsPlatformAndDumpFormat(Type agentType, string platformID, string formatVersion)
	{
		IAgent agent = Create(agentType);
		DumpDescription dumpDesc = agent.InitializeDump(new DumpDescription());
		Assert.Equal(platformID, agent.PlatformID);
		Assert.Equal("{34DF212F-46BB-4ac1-B562-3522B9E9EE03}", dumpDesc.m_FormatID);
		// The format ID is the same for every version and only the format version differs. It is
		// compared as text, so "9.0.0" keeps all three parts.
		Assert.Equal(formatVersion, dumpDesc.m_FormatVersion.ToString());
		Assert.Equal(MigrationDumpSerializer.DumpName, dumpDesc.m_LocalNativeDumpFileName);
		Assert.Equal(Path.Combine(MigratorConfig.ToolsDirectory, "mysqldump.exe"), dumpDesc.m_mysqlDumpBinaryPath);
	}

	[Fact]
	public void InitializeMakesTheAgentReadyAndRefusesNull()
	{
		IAgent agent = Create(typeof(Plesk104Agent));
		// After both null calls throw, this same instance still initializes and reports Ready.
		Assert.Throws<ArgumentNullException>(() => agent.Initialize(null));
		Assert.Throws<ArgumentNullException>(() => agent.InitializeDump(null));
		Assert.True(agent.Initialize(s_params));
		Assert.Equal(AgentStatus.Ready, agent.Status);
	}

	[Fact]
	public void InfoComesFromTheEngineOnlyAfterInitialize()
	{
		IAgent agent = Create(typeof(Plesk104Agent));
		// Each call made before Initialize throws InvalidOperationException, including PrepareDump
		// given a valid description.
		Assert.Throws<InvalidOperationException>(() => agent.GetQuickInfoXml());
		Assert.Throws<InvalidOperationException>(() => agent.GetShallowInfoXml());
		Assert.Throws<InvalidOperationException>(() => agent.GetIPAddressesXml("a.com"));
		Assert.Throws<InvalidOperationException>(() => agent.PrepareDump(new DumpDescription(), "a.com"));

		agent = Initialized();
		PsaInfoBase engine = new PsaInfoBase(s_params);
		Assert.Equal(engine.getQuickInfo(), agent.GetQuickInfoXml());
		Assert.Equal(engine.getShallowInfo(), agent.GetShallowInfoXml());
		// Fails if both getters return the same engine output.
		Assert.NotEqual(agent.GetQuickInfoXml(), agent.GetShallowInfoXml());
		Assert.Equal(engine.getIpAddressXml("a.com,b.com"), agent.GetIPAddressesXml("a.com,b.com"));
	}

	[Fact]
	public void PrepareDumpWritesTheSelectedAccounts()
	{
		IAgent agent = Initialized();
		// Removes any file left by an earlier run, so the read below sees only this dump. The file
		// sits in the working directory under the bare dump name.
		File.Delete(MigrationDumpSerializer.DumpName);
		DumpDescription dumpDesc = agent.PrepareDump(agent.InitializeDump(new DumpDescription()), "a.com,b.com");
		Assert.Equal("a.com,b.com", File.ReadAllText(MigrationDumpSerializer.DumpName));
		Assert.Equal("{34DF212F-46BB-4ac1-B562-3522B9E9EE03}", dumpDesc.m_FormatID);
		Assert.Equal(new Version(10, 4), dumpDesc.m_FormatVersion);
		// Once the dump is prepared, Status is back to Idle.
		Assert.Equal(AgentStatus.Idle, agent.Status);
		// A null description is refused even on an initialized agent.
		Assert.Throws<ArgumentNullException>(() => agent.PrepareDump(null, "a.com"));
	}
}
