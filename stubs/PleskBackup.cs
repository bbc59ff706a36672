// Stand-in for Plesk's backup engine (PleskBackup), which can't be had. No Plesk server runs here,
// so this plain engine plays the source server named in the MigrationParameters.
using System.IO;
using System.Xml.Linq;
using ForeignMigratorCore;

namespace PleskBackup
{
	public class PsaInfoBase
	{
		private string m_sourceHost;

		public PsaInfoBase(MigrationParameters param)
		{
			m_sourceHost = param.m_SourceHost;
		}

		public string getQuickInfo()
		{
			return new XElement("quick-info", new XAttribute("host", m_sourceHost)).ToString();
		}

		public string getShallowInfo()
		{
			return new XElement("shallow-info", new XAttribute("host", m_sourceHost)).ToString();
		}

		public string getIpAddressXml(string selectedAccounts)
		{
			return new XElement("ip-addresses", new XAttribute("host", m_sourceHost), new XAttribute("accounts", selectedAccounts)).ToString();
		}

		public DumpDescription Dump(DumpDescription dumpDesc, string selectedAccounts)
		{
			File.WriteAllText(dumpDesc.m_LocalNativeDumpFileName, selectedAccounts);
			return dumpDesc;
		}
	}
}
