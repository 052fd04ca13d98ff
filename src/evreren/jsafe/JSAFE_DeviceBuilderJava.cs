namespace com.evreren.jsafe
{
	/// <summary>
	/// The "Java" device: its algorithm objects are the JA_ classes the transformation parsers
	/// make (JA_ParseTransformation), which run on BouncyCastle.
	/// </summary>
	public class JSAFE_DeviceBuilderJava : global::com.evreren.jsafe.JSAFE_DeviceBuilder
	{
		/// <summary>
		/// One parser reads the tokens in order (the symmetric one keeps state from token to
		/// token); a token it names no object for raises JSAFE_Exception.
		/// </summary>
		[IKVM.Attributes.Throws("com.evreren.jsafe.JSAFE_Exception")]
		internal override object[] buildObjects(int transformationType, string transformation)
		{
			if (transformation == null)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("No transformation.");
			}
			string[] tokens = global::com.evreren.jsafe.JA_ParseList.parseElements(transformation);
			if (tokens.Length == 0)
			{
				throw new global::com.evreren.jsafe.JSAFE_Exception("Empty transformation: \"" + transformation + "\"");
			}
			JA_ParseTransformation parser = new JA_ParseTransformation(transformationType);
			object[] objects = new object[tokens.Length];
			for (int i = 0; i < tokens.Length; i++)
			{
				objects[i] = parser.getJavaObject(tokens, i, JA_ParseTransformation.standardPrefix, null, null);
				if (objects[i] == null)
				{
					throw new global::com.evreren.jsafe.JSAFE_Exception("Unknown transformation " + transformation + ": no algorithm \"" + tokens[i] + "\" at position " + i + ".");
				}
			}
			return objects;
		}
	}
}
