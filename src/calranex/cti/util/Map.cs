/*
 * Keeps a one-to-one association between keys and values in two Hashtables, one from each key to
 * its value and one from each value back to its key, so lookups work in both directions. The
 * writers lock keyToValue and then valueToKey, in that order, and update both tables together so
 * that each stays the mirror of the other. A main method prints a short trace of putting, looking
 * up and removing one pair.
 */
using java.io;
using java.lang;
using java.util;

namespace com.calranex.cti.util {
  public class Map : Object {
    
    /// <summary>
    /// Forward table; every pair stored here has a reversed twin in valueToKey.
    /// </summary>
    internal Hashtable keyToValue;

    internal Hashtable valueToKey;

    public Map()
    {
      keyToValue = new Hashtable();
      valueToKey = new Hashtable();
    }

    public bool isEmpty()
    {
      return keyToValue.isEmpty();
    }

    public Enumeration keys()
    {
      return keyToValue.keys();
    }

    /// <summary>
    /// Null keys or values are ignored. Any pair already using this key or this value is removed
    /// first, so neither side keeps a stale partner: after put("a","b") and then put("c","b"), only
    /// c and b remain paired and getByKey("a") returns null.
    /// </summary>
    public void put(object obj1, object obj2)
    {
      if (obj1 == null || obj2 == null)
      {
        return;
      }

      // removeByKey and removeByValue take these same two monitors in the same order, so calling
      // them while the locks are held re-enters the locks rather than waiting on them.
      lock (keyToValue)
      {
        lock (valueToKey)
        {
          removeByKey(obj1);
          removeByValue(obj2);
          keyToValue.put(obj1, obj2);
          valueToKey.put(obj2, obj1);
        }
      }
    }

    public object getByValue(object obj)
    {
      return valueToKey.get(obj);
    }

    /// <summary>
    /// Returns the value that was paired with the key and drops the reverse entry too; returns null
    /// when the key is null or absent.
    /// </summary>
    public object removeByKey(object obj)
    {
      if (obj == null)
      {
        return null;
      }

      lock (keyToValue)
      {
        lock (valueToKey)
        {
          if (keyToValue.containsKey(obj))
          {
            object obj3 = keyToValue.remove(obj);
            valueToKey.remove(obj3);

            return obj3;
          }

          return null;
        }
      }
    }

    public Map(int i)
    {
      keyToValue = new Hashtable(i);
      valueToKey = new Hashtable(i);
    }

    /// <summary>
    /// Mirror of removeByKey: removes the pair through its value and returns the key it was bound
    /// to, or null when the value is null or absent.
    /// </summary>
    public object removeByValue(object obj)
    {
      if (obj == null)
      {
        return null;
      }

      lock (keyToValue)
      {
        lock (valueToKey)
        {
          if (valueToKey.containsKey(obj))
          {
            object obj3 = valueToKey.remove(obj);

            keyToValue.remove(obj3);

            return obj3;
          }

          return null;
        }
      }
    }

    public object getByKey(object obj)
    {
      return keyToValue.get(obj);
    }

    public Enumeration values()
    {
      return keyToValue.elements();
    }

    /// <summary>
    /// Puts "a"/"b", reads it in both directions, removes it by key, puts it back, then removes it
    /// by value; after each removal both lookups print null.
    /// </summary>
    public static void main(string[] strarr)
    {
      Map map = new Map();
      java.lang.System.@out.println(new StringBuffer().append(Object.instancehelper_getClass(map).getName()).append(" unit test").toString());
      string obj = "a";
      string obj2 = "b";
      java.lang.System.@out.println(new StringBuffer().append("putting key \"").append(obj).append("\" / value \"").append(obj2).append("\"").toString());
      map.put(obj, obj2);
      java.lang.System.@out.println(new StringBuffer().append("getByKey: ").append(map.getByKey(obj)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByValue: ").append(map.getByValue(obj2)).toString());
      java.lang.System.@out.println(new StringBuffer().append("removing by key: ").append(map.removeByKey(obj)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByKey: ").append(map.getByKey(obj)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByValue: ").append(map.getByValue(obj2)).toString());
      java.lang.System.@out.println(new StringBuffer().append("putting key \"").append(obj).append("\" / value \"").append(obj2).append("\"").toString());
      map.put(obj, obj2);
      java.lang.System.@out.println(new StringBuffer().append("getByKey: ").append(map.getByKey(obj)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByValue: ").append(map.getByValue(obj2)).toString());
      java.lang.System.@out.println(new StringBuffer().append("removing by value: ").append(map.removeByValue(obj2)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByKey: ").append(map.getByKey(obj)).toString());
      java.lang.System.@out.println(new StringBuffer().append("getByValue: ").append(map.getByValue(obj2)).toString());
    }
  }
}
