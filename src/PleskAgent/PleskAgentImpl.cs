/*
 * Adapts a version agent to the core agent interface. Dump file defaults are filled in here, and
 * the format stamp is delegated to TAgent. Initialize must run before PrepareDump or any XML
 * getter, because it builds the TPsaInfo engine that they forward to. Status moves from Ready to
 * DumpPreparation and then to Idle around a dump.
 */
using System;
using System.IO;
using System.Reflection;
using ForeignMigratorCore;
using ForeignMigratorCore.Logger;
using PleskBackup;

namespace PleskAgent
{
	/// <summary>
	/// TAgent needs a parameterless constructor, which is called once per adapter. TPsaInfo is
	/// built through reflection from the migration parameters.
	/// </summary>
	public class PleskAgentImpl<TPsaInfo, TAgent> : ForeignMigratorCore.IAgent
		where TPsaInfo : PsaInfoBase
		where TAgent : class, IPleskAgent, new()
	{
		public PleskAgentImpl()
		{
			m_agent = new TAgent();
		}

		private AgentStatus m_status;

		private MigrationParameters m_migrParams;

		private TPsaInfo m_psaInfo = null;

		private void initQuickInfoEngine()
		{
			// Looks up a public constructor taking the runtime type of the stored parameters, then
			// invokes it with them.
			var constructor = typeof (TPsaInfo).GetConstructor(new[] {m_migrParams.GetType()});
			m_psaInfo = (TPsaInfo) constructor.Invoke(new object[] {m_migrParams});
		}

		protected TPsaInfo PsaInfo
		{
			get
			{
				// Any engine access before Initialize throws here rather than dereferencing null.
				if (m_psaInfo == null)
					throw new InvalidOperationException("m_psaInfo==null");
				return m_psaInfo;
			}
		}

		TAgent m_agent = null;

		#region IAgent Members

		public DumpDescription InitializeDump(DumpDescription dumpDesc)
		{
			if (dumpDesc == null)
				throw new System.ArgumentNullException("dumpDesc");
			// Both fields are set before delegating, so the version agent receives the local dump
			// name and the mysqldump path under the tools directory.
			dumpDesc.m_LocalNativeDumpFileName = psadumpagent.MigrationDumpSerializer.DumpName;
			dumpDesc.m_mysqlDumpBinaryPath = Path.Combine(MigratorConfig.ToolsDirectory, "mysqldump.exe");
			
			// The agent's return value, not dumpDesc, is logged and returned.
			var modified = m_agent.InitializeDump(dumpDesc);
			Logger.Debug(String.Format("{0}::InitializeDump. FormatID ({1}), FormatVersion ({2})", GetType(), modified.m_FormatID, modified.m_FormatVersion));
			return modified;
		}

		public Version AgentVersion
		{
			get { return GetType().Assembly.GetName().Version; }
		}


		public DumpDescription PrepareDump(DumpDescription dumpDesc, string selectedAccounts)
		{
			if (dumpDesc == null)
				throw new ArgumentNullException("dumpDesc");
			Logger.Debug(String.Format("{0}::PrepareDump selectedAccounts = {1}", GetType(), selectedAccounts));
			// If Dump throws, the status stays DumpPreparation because the reset to Idle is
			// skipped.
			m_status = AgentStatus.DumpPreparation;
			dumpDesc = PsaInfo.Dump(dumpDesc, selectedAccounts);
			m_status = AgentStatus.Idle;
			Logger.Debug(String.Format("{0}::PrepareDump finished", GetType()));
			return dumpDesc;
		}
		public string PlatformID
		{
			get { return m_agent.PlatformID; }
		}

		public bool Initialize(MigrationParameters param)
		{
			if (param == null)
				throw new System.ArgumentNullException("param");
			Logger.Debug(String.Format("{0}::Initialize", GetType()));
			m_migrParams = param;
			// m_migrParams must be assigned first, since the engine constructor receives it.
			initQuickInfoEngine();

			m_status = AgentStatus.Ready;
			return true;
		}

		public AgentStatus Status
		{
			get { return m_status; }
		}

		public string GetQuickInfoXml()
		{
			string quickInfo = PsaInfo.getQuickInfo();
			Logger.Debug(String.Format("{0}::GetQuickInfoXml", GetType(), quickInfo));
			return quickInfo;
		}

		public string GetShallowInfoXml()
		{
			string shallowInfo = PsaInfo.getShallowInfo();
			Logger.Debug(String.Format("{0}::GetShallowInfoXml", GetType(), shallowInfo));
			return shallowInfo;
		}

		public string GetIPAddressesXml(string selectedAccounts)
		{
			string ipAddressXml = PsaInfo.getIpAddressXml(selectedAccounts);
			Logger.Debug(String.Format("{0}::GetIPAddressesXml", GetType(), ipAddressXml));
			return ipAddressXml;
		}

		#endregion
	}
}
