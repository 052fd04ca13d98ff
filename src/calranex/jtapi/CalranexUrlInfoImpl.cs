/*
 * Value object for a URL's host, user, port, transport type and URL type, all set by the
 * constructor and compared by value. equals and hashCode use the same five fields. A null host or
 * user matches only another null, so equal objects produce equal hashes.
 */
using System;
using com.calranex.jtapi;
using com.calranex.jtapi.extensions;

namespace com.calranex.jtapi {
	
	public class CalranexUrlInfoImpl : java.lang.Object, CalranexUrlInfo {
		
		internal string host;
		
		
		internal string user;
		
		
		internal int port;
		
		
		internal int transportType;
		
		
		internal int urlType;
		
		
		/// <summary>
		/// The arguments map in order: str1 to host, str2 to user, i1 to port, i2 to transportType
		/// and i3 to urlType.
		/// </summary>
		public CalranexUrlInfoImpl(string str1, string str2, int i1, int i2, int i3) {
			host = str1;
			user = str2;
			port = i1;
			transportType = i2;
			urlType = i3;
		}
		
		public string getHost() {
			return host;
		}
		
		public int getPort() {
			return port;
		}
		
		public int getTransportType() {
			return transportType;
		}
		
		public int getUrlType() {
			return urlType;
		}
		
		public string getUser() {
			return user;
		}
		
		public sealed override bool equals(object obj) {
			// Accepts any CalranexUrlInfo, not only this class, and reads the other side through
			// its getters. Null and other types fail the is test and give false.
			if (obj is CalranexUrlInfo) {
				CalranexUrlInfo calranexUrlInfo = (CalranexUrlInfo) obj;
				string otherHost = calranexUrlInfo.getHost();
				string otherUser = calranexUrlInfo.getUser();
				bool sameHost = host == null ? otherHost == null : java.lang.String.instancehelper_equals(host, (object) otherHost);
				if (!sameHost || port != calranexUrlInfo.getPort() || transportType != calranexUrlInfo.getTransportType() || urlType != calranexUrlInfo.getUrlType())
					return false;
				return user == null ? otherUser == null : java.lang.String.instancehelper_equals(user, (object) otherUser);
			}
			return false;
		}
		
		public sealed override int hashCode() {
			// Example with host and user null, port 1, transport 2 and URL type 3: 17 becomes 629,
			// then 23273, 861102, 31860776 and finally 1178848715.
			int i = 17;
			string str1 = host;
			int num = str1 != null ? java.lang.String.instancehelper_hashCode(str1) : 0;
			i = 37 * i + num;
			string str2 = user;
			num = str2 != null ? java.lang.String.instancehelper_hashCode(str2) : 0;
			i = 37 * i + num;
			num = port;
			i = 37 * i + num;
			num = transportType;
			i = 37 * i + num;
			num = urlType;
			i = 37 * i + num;
			return i;
		}
	}
}
