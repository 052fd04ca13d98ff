using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.calranex.services.jtprefs
{
	/// <summary>
	/// The localized texts of the preferences window. Each language has one property file named
	/// jtapilocale_&lt;code&gt;.properties (jtapilocale_en.properties is English) whose KEY_LANGUAGE
	/// entry is the language's name as the Language tab lists it. The files are looked up in
	/// Locale_files below the working directory (where UpdateLocale extracts jtapilocale.jar),
	/// in Locale_files below the given directory, and in the given directory itself; the first
	/// file found for a language wins. The current language is remembered in
	/// jtapilocale.properties in the given directory; without it the language is English.
	/// English is loaded first and the current language over it, so a key missing from a
	/// translation shows the English text, and a key missing everywhere shows the key itself.
	/// </summary>
	[SourceFile("CTQF")]
	public class JTAPILocaleProperties : java.lang.Object
	{
		public const string DEFAULT_LANGUAGE = "English";

		public const string KEY_LANGUAGE = "KEY_LANGUAGE";

		private const string LOCALE_FILE_PREFIX = "jtapilocale_";

		private const string LOCALE_FILE_SUFFIX = ".properties";

		private const string DEFAULT_LOCALE_FILE = "jtapilocale_en.properties";

		private const string LANGUAGE_FILE = "jtapilocale.properties";

		private const string KEY_CURRENT_LANGUAGE = "CurrentLanguage";

		private const string LOCALE_DIRECTORY = "Locale_files";

		// The language chosen last in this process. A new instance prefers it to the saved one,
		// so a switch still holds when the language file could not be written.
		private static string sessionLanguage;

		private string directory;

		private string language;

		private Properties texts;

		/// <summary>
		/// Loads the texts of the current language from dir, which is empty (the working
		/// directory) or ends with a separator, as jtprefsFrame.getJTPrefsDefaultPath returns it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JTAPILocaleProperties(string dir)
		{
			directory = resolveDirectory(dir);
			language = sessionLanguage;
			if (language == null)
			{
				Properties saved = loadFile(join(directory, LANGUAGE_FILE));
				language = (saved == null) ? null : saved.getProperty(KEY_CURRENT_LANGUAGE);
			}
			if (language == null || String.instancehelper_length(String.instancehelper_trim(language)) == 0)
			{
				language = DEFAULT_LANGUAGE;
			}
			loadTexts();
		}

		/// <summary>
		/// The text for key in the current language; the English text if the language lacks it;
		/// the key itself if no file has it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getString(string key)
		{
			string value = texts.getProperty(key);
			return (value == null) ? key : value;
		}

		/// <summary>
		/// The names of the languages that have a locale file, in file-name order. The current
		/// language is always listed, so the language box is never empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getAvailableLanguages()
		{
			Vector names = new Vector();
			string[] files = findLocaleFiles();
			for (int i = 0; i < files.Length; i++)
			{
				string name = languageOf(files[i]);
				if (name != null && !containsIgnoreCase(names, name))
				{
					names.addElement(name);
				}
			}
			if (!containsIgnoreCase(names, language))
			{
				names.addElement(language);
			}
			return toArray(names);
		}

		/// <summary>
		/// Makes name (as getAvailableLanguages lists it) the current language and reloads the
		/// texts. save() makes the choice last beyond this process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setLanguage(string name)
		{
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				return;
			}
			language = String.instancehelper_trim(name);
			sessionLanguage = language;
			loadTexts();
		}

		/// <summary>
		/// Writes the current language to jtapilocale.properties beside the locale files. A failed
		/// write is reported on the console only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void save()
		{
			Properties saved = new Properties();
			saved.put(KEY_CURRENT_LANGUAGE, language);
			OutputStream output = null;
			try
			{
				output = new FileOutputStream(join(directory, LANGUAGE_FILE));
				saved.save(output, "JTAPI Preferences language");
			}
			catch (global::System.Exception ex)
			{
				java.lang.System.@out.println(new StringBuffer().append("Could not save the language setting in ").append(join(directory, LANGUAGE_FILE)).append(": ").append(ex.Message).toString());
			}
			finally
			{
				if (output != null)
				{
					try
					{
						output.close();
					}
					catch (global::System.Exception)
					{
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void loadTexts()
		{
			texts = new Properties();
			string[] files = findLocaleFiles();
			string englishFile = null;
			string languageFile = null;
			for (int i = 0; i < files.Length; i++)
			{
				string name = languageOf(files[i]);
				if (englishFile == null && (String.instancehelper_equalsIgnoreCase(DEFAULT_LANGUAGE, name) || String.instancehelper_endsWith(files[i], DEFAULT_LOCALE_FILE)))
				{
					englishFile = files[i];
				}
				if (languageFile == null && (String.instancehelper_equalsIgnoreCase(language, name) || String.instancehelper_equalsIgnoreCase(language, codeOf(files[i]))))
				{
					languageFile = files[i];
				}
			}
			if (englishFile == null && languageFile == null)
			{
				java.lang.System.@out.println(new StringBuffer().append("Could Not Find Language Name Properties File : Please Check Path ").append(directory).toString());
				return;
			}
			if (englishFile != null)
			{
				loadInto(texts, englishFile);
			}
			if (languageFile != null && !String.instancehelper_equals(languageFile, englishFile))
			{
				loadInto(texts, languageFile);
			}
		}

		/// <summary>
		/// The paths of every jtapilocale_*.properties file in the search directories, a file name
		/// found in an earlier directory hiding the same name in later ones.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] findLocaleFiles()
		{
			string[] dirs = new string[]
			{
				LOCALE_DIRECTORY,
				join(directory, LOCALE_DIRECTORY),
				directory
			};
			Vector seen = new Vector();
			Vector paths = new Vector();
			for (int i = 0; i < dirs.Length; i++)
			{
				File dir = new File((String.instancehelper_length(dirs[i]) == 0) ? "." : dirs[i]);
				if (!dir.isDirectory())
				{
					continue;
				}
				string[] names = dir.list();
				if (names == null)
				{
					continue;
				}
				global::System.Array.Sort(names, global::System.StringComparer.Ordinal);
				for (int j = 0; j < names.Length; j++)
				{
					string fileName = names[j];
					if (String.instancehelper_startsWith(fileName, LOCALE_FILE_PREFIX) && String.instancehelper_endsWith(fileName, LOCALE_FILE_SUFFIX) && !containsIgnoreCase(seen, fileName))
					{
						seen.addElement(fileName);
						paths.addElement(join(dirs[i], fileName));
					}
				}
			}
			return toArray(paths);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] toArray(Vector strings)
		{
			string[] result = new string[strings.size()];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = (string)strings.elementAt(i);
			}
			return result;
		}

		// The language name a locale file gives itself, or its code if it has no KEY_LANGUAGE.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string languageOf(string path)
		{
			Properties file = loadFile(path);
			string name = (file == null) ? null : file.getProperty(KEY_LANGUAGE);
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				return codeOf(path);
			}
			return String.instancehelper_trim(name);
		}

		// "dir/jtapilocale_en.properties" gives "en".
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string codeOf(string path)
		{
			string fileName = String.instancehelper_substring(path, path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
			return String.instancehelper_substring(fileName, String.instancehelper_length(LOCALE_FILE_PREFIX), String.instancehelper_length(fileName) - String.instancehelper_length(LOCALE_FILE_SUFFIX));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Properties loadFile(string path)
		{
			Properties properties = new Properties();
			return loadInto(properties, path) ? properties : null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool loadInto(Properties properties, string path)
		{
			if (!new File(path).exists())
			{
				return false;
			}
			InputStream input = null;
			try
			{
				input = new FileInputStream(path);
				properties.load(input);
				return true;
			}
			catch (global::System.Exception ex)
			{
				java.lang.System.@out.println(new StringBuffer().append("Could not read ").append(path).append(": ").append(ex.Message).toString());
				return false;
			}
			finally
			{
				if (input != null)
				{
					try
					{
						input.close();
					}
					catch (global::System.Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// The directory holding the locale files. getJTPrefsDefaultPath gives the jar directory
		/// without its leading "/" on Unix (the same reason jtprefsFrame saves to "/" + path
		/// there), so that form is tried when the path as given is not a directory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string resolveDirectory(string dir)
		{
			if (dir == null || String.instancehelper_length(dir) == 0)
			{
				return "";
			}
			if (!new File(dir).isDirectory() && new File(new StringBuffer().append("/").append(dir).toString()).isDirectory())
			{
				return new StringBuffer().append("/").append(dir).toString();
			}
			return dir;
		}

		// Joins a directory ("" for the working directory, with or without a trailing separator)
		// and a file name.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string join(string dir, string name)
		{
			if (String.instancehelper_length(dir) == 0)
			{
				return name;
			}
			if (String.instancehelper_endsWith(dir, "/") || String.instancehelper_endsWith(dir, "\\"))
			{
				return new StringBuffer().append(dir).append(name).toString();
			}
			return new StringBuffer().append(dir).append("/").append(name).toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool containsIgnoreCase(Vector strings, string value)
		{
			for (int i = 0; i < strings.size(); i++)
			{
				if (String.instancehelper_equalsIgnoreCase((string)strings.elementAt(i), value))
				{
					return true;
				}
			}
			return false;
		}
	}
}
