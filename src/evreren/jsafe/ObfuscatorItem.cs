namespace com.evreren.jsafe
{
	/// <summary>
	/// The arrays registered with JSAFE_Obfuscator under one registration: the registered array
	/// and the copies made under it, all wiped by destroy.
	/// </summary>
	internal sealed class ObfuscatorItem : global::java.lang.Object
	{
		private global::java.util.Vector arrays = new global::java.util.Vector();

		/// <summary>
		/// Whether the obfuscator's power was on at registration: on, destroy wipes with
		/// JSAFE_Obfuscator.overwrite (random values); off, with zeros.
		/// </summary>
		private readonly bool power;

		/// <summary>
		/// data is the registered array; type, its JSAFE_Obfuscator array type, isn't kept, as a wipe
		/// takes any array.
		/// </summary>
		internal ObfuscatorItem(object data, int type, bool state)
		{
			arrays.addElement(data);
			power = state;
		}

		/// <summary>Adds target, a copy of the registered array, to the arrays destroy wipes.</summary>
		internal void copy(object target)
		{
			arrays.addElement(target);
		}

		/// <summary>Wipes every array of the item and forgets them.</summary>
		internal void destroy()
		{
			for (int i = 0; i < arrays.size(); i++)
			{
				object array = arrays.elementAt(i);
				if (power)
				{
					JSAFE_Obfuscator.overwrite(array);
				}
				else
				{
					global::System.Array.Clear((global::System.Array)array, 0, ((global::System.Array)array).Length);
				}
			}
			arrays = new global::java.util.Vector();
		}
	}
}
