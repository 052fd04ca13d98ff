/*
 * Declares an identifier exposing an int value and a CalranexConnection, extending
 * CalranexObjectContainer.
 */
namespace com.calranex.jtapi.extensions
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	[Implements(new string[]{"com.calranex.jtapi.extensions.CalranexObjectContainer"})]
	public interface CalranexConnectionID : CalranexObjectContainer
	{
		int intValue();

		CalranexConnection getConnection();
	}

}
