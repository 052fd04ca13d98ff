/*
 * Identifier for a conference bridge, made of a primary key and a qualifier and compared by value.
 * Equality needs equal primary keys and treats a null qualifier and an empty one as the same.
 * hashCode maps a null qualifier to "", so IDs that are equal also hash alike. secondaryKey plays
 * no part in equals or hashCode.
 */
using System;
using com.calranex.jtapi;

namespace com.calranex.jtapi {
	
	public class ConferenceBridgeID : java.lang.Object {
		
		internal string primaryKey;
		
		
		internal string secondaryKey;
		
		
		internal string qualifier;
		
		
		/// <summary>
		/// The internal constructor sets nothing, so any key must be assigned afterward through the
		/// internal fields.
		/// </summary>
		internal ConferenceBridgeID() {
			secondaryKey = null;
			primaryKey = null;
			qualifier = null;
		}
		
		private string getQualifier() {
			return qualifier;
		}
		
		private string getPrimaryKey() {
			return primaryKey;
		}
		
		public sealed override bool equals(object obj) {
			ConferenceBridgeID conferenceBridgeID = (ConferenceBridgeID) obj;
			string str = conferenceBridgeID.getQualifier();
			string str2 = conferenceBridgeID.getPrimaryKey();
			// Primary keys must match by String.equals; a different primary key gives false
			// whatever the qualifiers are.
			if (java.lang.String.instancehelper_equals(primaryKey, (object) str2)) {
				if (str != null && qualifier != null) {
					return java.lang.String.instancehelper_equals(qualifier, (object) str);
				}
				if (str == null && qualifier == null) {
					return true;
				}
				// When exactly one qualifier is null, the other must be exactly "" to match. For
				// example, null against "" gives true, while null against "x" gives false.
				if (qualifier == null) {
					if (java.lang.String.instancehelper_equals(str, (object) "")) {
						return true;
					}
				} else if (str == null && java.lang.String.instancehelper_equals(qualifier, (object) "")) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Hashes the text "primary::qualifier", taking a null qualifier as "". StringBuffer appends
		/// a null primary key as "null", so primary "A" and qualifier "Q" hash "A::Q".
		/// </summary>
		public sealed override int hashCode() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer().append(primaryKey).append("::");
			string str = qualifier == null ? "" : qualifier;
			string text = buffer.append(str).toString();
			return java.lang.String.instancehelper_hashCode(text);
		}
	}
}
