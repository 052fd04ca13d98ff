/*
 * Accepts a directory entry only when its name begins with baseName followed by
 * LogFileTraceWriter's separator and the entry is itself a directory.
 */
namespace com.calranex.services.tracing
{
	/// <summary>Accepts the numbered trace folders "&lt;base&gt;_&lt;n&gt;" of a LogFileTraceWriter.</summary>
	[global::IKVM.Attributes.Implements(new string[] { "java.io.FilenameFilter" })]
	[global::IKVM.Attributes.SourceFile("CTQF")]
	internal sealed class DirNameFilter : java.lang.Object, java.io.FilenameFilter
	{
		private readonly string prefix;

		internal DirNameFilter(LogFileTraceWriter writer, string baseName)
		{
			prefix = new java.lang.StringBuffer().append(baseName).append(LogFileTraceWriter.DIR_BASE_NAME_NUM_SEPERATOR).toString();
		}

		public bool accept(java.io.File dir, string name)
		{
			// The prefix test runs first, so only names that match reach the file-system directory
			// check.
			return java.lang.String.instancehelper_startsWith(name, prefix) && new java.io.File(dir, name).isDirectory();
		}
	}
}
