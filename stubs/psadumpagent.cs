// Stand-in for the dump serializer (psadumpagent), which can't be had: the agent uses only the dump's file name.
namespace psadumpagent
{
	public static class MigrationDumpSerializer
	{
		public const string DumpName = "dump.xml";
	}
}
