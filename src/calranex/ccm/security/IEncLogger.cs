namespace com.calranex.ccm.security
{
	/// <summary>Where CCMEncryption reports what happens; the provider implements it.</summary>
	public interface IEncLogger
	{
		void fatal(string str);
		void info(string str);
		void debug(string str);
	}
}
