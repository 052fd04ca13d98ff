/*
 * Stores string name/value pairs in a Hashtable and renders them as a ParamList XML fragment
 * through toString. Adding a name that already exists replaces its value. Output order and the
 * order of getParameterNames follow Hashtable enumeration, not insertion order.
 */
using System;
using IKVM.Attributes;

namespace com.calranex.services.alarm
{	 
	[SourceFile("CTQF")]
	public class ParameterList : java.lang.Object  
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.Hashtable parameters;
		
		/// <summary>
		/// Chaining to this() creates the Hashtable before the first put. Hashtable rejects null
		/// names and values.
		/// </summary>
		public ParameterList(string str1, string str2)
				: this()
		{
			this.parameters.put(str1, str2);
		}

		public sealed override string toString()
		{
			java.lang.StringBuffer ks = new java.lang.StringBuffer();
			this.appendXml(ks);
			return ks.toString();
		}

		public void addParameter(string str1, string str2)
		{
			this.parameters.put(str1, str2);
		}

		public ParameterList()
		{
			this.parameters = new java.util.Hashtable();
		}

		private void appendXml(java.lang.StringBuffer stringBuffer)
		{
			stringBuffer.append("<ParamList>");
			// An empty list renders as "<ParamList></ParamList>". Adding ("Port","20") gives
			// <ParamList><Param Name="Port" Value="20"></Param></ParamList>.
			if (this.parameters.isEmpty())
			{
				stringBuffer.append("</ParamList>");
			}
			else
			{
				java.util.Enumeration enumeration = this.parameters.keys();
				while (enumeration.hasMoreElements())
				{
					string string1 = (string)enumeration.nextElement();
					string string2 = (string)this.parameters.get(string1);
					stringBuffer.append("<Param Name=\"");
					stringBuffer.append(string1);
					stringBuffer.append("\" Value=\"");
					stringBuffer.append(string2);
					stringBuffer.append("\"></Param>");
				}
				stringBuffer.append("</ParamList>");
			}
		}

		public void removeParameter(string str)
		{
			this.parameters.remove(str);
		}

		public void removeAllParameters()
		{
			this.parameters.clear();
		}

		public string[] getParameterNames()
		{
			// The array is sized from size() and then filled in enumeration order.
			string[] strings = new string[this.parameters.size()];
			int n = 0;
			java.util.Enumeration enumeration = this.parameters.keys();
			while (enumeration.hasMoreElements())
			{
				string string1 = (string)enumeration.nextElement();
				strings[n++] = string1;
			}
			return strings;
		}

		public string getParameterValue(string str)
		{
			// Returns null when the name is absent.
			return (string)this.parameters.get(str);
		}
	}
}
