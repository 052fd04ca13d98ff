// The tests name algorithms through the Java device builder and read the parsers' objects, which
// are package-private as in Java.
[assembly: global::System.Runtime.CompilerServices.InternalsVisibleTo("Calranex.Tests")]

namespace com.evreren.jsafe
{
	/// <summary>
	/// Builds the algorithm objects of a transformation for a device; JA_ParseDevice gives this
	/// base builder for any device but "Java", and it has no objects to build.
	/// </summary>
	public class JSAFE_DeviceBuilder : global::java.lang.Object
	{
		/// <summary>
		/// The algorithm objects of transformation, a kind of JA_ParseTransformation (SIGNATURE,
		/// SYMMETRIC_CIPHER, ...), one for each "/"-separated token in order. A transformation
		/// the device doesn't take raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		internal virtual object[] buildObjects(int transformationType, string transformation)
		{
			throw new global::com.evreren.jsafe.JSAFE_Exception("No such device: only \"Java\" builds algorithms.");
		}
	}
}
