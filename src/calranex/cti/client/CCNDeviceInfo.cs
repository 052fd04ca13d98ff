/*
 * Plain data record describing a device: name, numeric type and ID, locale, protocol, alternate
 * script, type name, dndOption, roleOverMode and several flags. All fields are public and
 * writable.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.calranex.cti.client
{
	public sealed class CCNDeviceInfo : java.lang.Object
	{
		public string name;

		public int type;

		public bool allowsRegistration;

		public int deviceID;

		public int locale;

		public int protocol;

		public string altScript;

		public string devTypeName;

		public int dndOption;

		public int roleOverMode;

		public bool isBIBEnabled;

		public int ipAddressingMode;

		public bool isVisitingDevice;

		/// <summary>
		/// The empty constructor leaves every field at its default, meaning null strings, zero
		/// integers and false flags, for callers that fill fields directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNDeviceInfo()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CCNDeviceInfo(string str1, int i1, bool b1, int i2, int i3, int i4, string str2, string str3, int i5, int i6, bool b2, int i7, bool b3)
		{
			name = str1;
			type = i1;
			allowsRegistration = b1;
			deviceID = i2;
			locale = i3;
			protocol = i4;
			altScript = str2;
			devTypeName = str3;
			dndOption = i5;
			roleOverMode = i6;
			isBIBEnabled = b2;
			ipAddressingMode = i7;
			isVisitingDevice = b3;
		}
	}
}
