// Stand-in for the JTAPI standard interfaces of package javax.telephony.privatedata. No repo class
// implements or calls PrivateData; it is here so that CallManager's `using` of the package names
// a namespace that exists.
namespace javax.telephony.privatedata
{
	public interface PrivateData { }
}
