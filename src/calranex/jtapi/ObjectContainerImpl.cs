using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.calranex.jtapi
{
	/// <summary>
	/// Base of the JTAPI objects (provider, address, terminal, call, connection, terminal
	/// connection, IDs) that hold one object the application attaches with setObject and reads back
	/// with getObject; nothing is attached until setObject is called.
	/// </summary>
	[Implements(new string[] { "com.calranex.jtapi.extensions.CalranexObjectContainer" })]
	[SourceFile("CTQF")]
	public class ObjectContainerImpl : java.lang.Object, com.calranex.jtapi.extensions.CalranexObjectContainer
	{
		private object attachedObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectContainerImpl()
		{
		}

		public virtual object getObject()
		{
			return this.attachedObject;
		}

		public virtual void setObject(object obj)
		{
			this.attachedObject = obj;
		}
	}
}
