/*
 * Indexes lines two ways under one lock. map pairs each Line with its LineHandle for lookup by
 * handle, and nameHash keys lines by name and partition. addLine and removeLine update both tables
 * together so they stay in step.
 */
namespace com.calranex.cti.client.implementation
{
	using System;
	using System.Runtime.CompilerServices;
	using com.calranex.cti.util;
	using IKVM.Attributes;
	using IKVM.Runtime;
	
	[SourceFile("CTQF")]
	public sealed class LineMap:java.lang.Object
	{
		protected internal com.calranex.cti.util.Map map;
		protected internal java.util.Hashtable nameHash;
		
		internal void  removeLine(Line line)
		{
			lock (this)
			{
				this.map.removeByKey(line);
				com.calranex.cti.util.PartitionDN tmp = new com.calranex.cti.util.PartitionDN(line.getName(), line.getPartition());
				this.nameHash.remove((System.Object) tmp);
			}
		}
		
		internal void  addLine(Line line, LineHandle handle)
		{
			lock (this)
			{
				this.map.put(line, handle);
				com.calranex.cti.util.PartitionDN tmp = new com.calranex.cti.util.PartitionDN(line.getName(), line.getPartition());
				this.nameHash.put((System.Object) tmp, (System.Object) line);
			}
		}
		
		internal bool isEmpty()
		{
			return this.map.isEmpty();
		}
		
		internal LineMap(int capacity)
		{
			map = null;
			nameHash = null;
			// Both tables are sized at 1.5 times the requested capacity, truncated toward zero, so
			// a capacity of 3 gives 4.
			int tmp = ByteCodeHelper.d2i(((System.Double) capacity) * 1.5);
			this.map = new com.calranex.cti.util.Map(tmp);
			this.nameHash = new java.util.Hashtable(tmp);
		}
		
		internal Line getLine(LineHandle handle)
		{
			lock (this)
			{
				// Handles are stored as the map's values, so the lookup searches by value.
				return (Line) this.map.getByValue(handle);
			}
		}
	}
}
