using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace com.calranex.services.tracing
{
	public sealed class LogFileTraceWriter : BaseTraceWriter
	{
		public const int ROLLOVER_THRESHOLD = 1024;

		public const int MIN_FILES = 2;

		public const int MIN_FILE_SIZE = 10240;

		public const char DIR_BASE_NAME_NUM_SEPERATOR = '_';

		public const string DEFAULT_FILE_NAME_BASE = "trace";

		public const string DEFAULT_FILE_NAME_EXTENSION = "log";

		private readonly string dirName;

		private int maxFiles;

		private int maxSize;

		private int trigger;

		private int nbrSpaces;

		private int fileNumber;

		private FileOutputStream fos;

		private PrintWriter pw;

		private int curSize;

		private string fileNameBase;

		private string fileNameExtension;

		private readonly Properties lastLogFileIndex;

		private string header;

		private LogFileTraceWriterThread thread;

		private bool useThread;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setLogFileTraceWriteThread(bool b)
		{
			useThread = b;
			if (useThread)
			{
				if (thread == null)
				{
					thread = new LogFileTraceWriterThread(this);
					thread.start();
				}
			}
			else if (thread != null)
			{
				try
				{
					thread.shutdown();
				}
				catch (System.Exception)
				{
				}
				thread = null;
			}
		}

		/// <exception cref="java.io.IOException"></exception>
		public void setHeader(string str)
		{
			header = str;
			writeHeader();
		}

		public void setMaxFiles(int i)
		{
			maxFiles = i;
			nbrSpaces = String.instancehelper_length(Integer.toString(i));
		}

		public void setMaxFileSize(int i)
		{
			maxSize = i;
			trigger = maxSize - 1024;
		}

		internal static int getCurSize(LogFileTraceWriter a)
		{
			return a.curSize;
		}

		internal static int getTrigger(LogFileTraceWriter a)
		{
			return a.trigger;
		}

		/// <exception cref="java.io.IOException"></exception>
		internal static void rollOver(LogFileTraceWriter a)
		{
			a.openNextFile();
		}

		internal static int addCurSize(LogFileTraceWriter a, int b)
		{
			return a.curSize += b;
		}

		internal static PrintWriter getPrintWriter(LogFileTraceWriter a)
		{
			return a.pw;
		}

		/// <exception cref="java.io.IOException"></exception>
		private void openNextFile()
		{
			advanceFileIndex();
			StringBuffer stringBuffer = new StringBuffer(fileNameBase);
			string text = Integer.toString(fileNumber);
			int num = nbrSpaces - String.instancehelper_length(text);
			for (int i = 0; i < num; i++)
			{
				stringBuffer.append('0');
			}
			stringBuffer.append(text);
			stringBuffer.append(fileNameExtension);
			fos = new FileOutputStream(stringBuffer.toString());
			pw = new PrintWriter(new BufferedOutputStream(fos));
			writeHeader();
		}

		/// <exception cref="java.io.IOException"></exception>
		public LogFileTraceWriter(string str1, string str2, string str3, string str4, int i1, int i2, int i3, bool b)
			: base(i3, "com.calranex.tracing.LogFileTraceWriter", "TraceWriter to trace to a rotating log file. ")
		{
			fileNumber = 0;
			fos = null;
			pw = null;
			curSize = 0;
			header = null;
			thread = null;
			useThread = true;
			if (isEmpty(str3))
			{
				str3 = "trace";
			}
			if (isEmpty(str4))
			{
				str4 = "log";
			}
			if (String.instancehelper_charAt(str4, 0) != '.')
			{
				str4 = new StringBuffer().append(".").append(str4).toString();
			}
			maxFiles = ((i1 <= 2) ? 2 : i1);
			maxSize = ((i2 <= 10240) ? 10240 : i2);
			str1 = checkDirectory(str1);
			dirName = createSubDirectory(str1, str2, b);
			trigger = maxSize - 1024;
			nbrSpaces = String.instancehelper_length(Integer.toString(i1));
			lastLogFileIndex = new Properties();
			try
			{
				fileNameBase = new StringBuffer().append(dirName).append("/").append(str3).toString();
				fileNameExtension = str4;
				openNextFile();
			}
			catch (IOException)
			{
				fileNameBase = new StringBuffer().append(dirName).append("/").append("trace").toString();
				fileNameExtension = ".log";
				openNextFile();
			}
		}

		private bool isEmpty(string a)
		{
			return a == null || String.instancehelper_equals(a, "") ? true : false;
		}

		private string checkDirectory(string a)
		{
			try
			{
				File dir = new File(a);
				if (!dir.exists())
				{
					if (!dir.mkdirs())
					{
						a = ".";
					}
				}
				else if (!dir.canWrite())
				{
					a = ".";
				}
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<NullPointerException>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
				a = ".";
			}
			return a;
		}

		private string createSubDirectory(string a, string b, bool c)
		{
			if (isEmpty(b))
			{
				return a;
			}
			if (c)
			{
				File subDir = new File(a, b);
				if (subDir.exists())
				{
					return new StringBuffer().append(a).append("/").append(b).toString();
				}
				if (subDir.mkdirs())
				{
					return new StringBuffer().append(a).append("/").append(b).toString();
				}
				return a;
			}
			File parentDir = new File(a);
			string[] array = parentDir.list(new DirNameFilter(this, b));
			int highest = 0;
			if (array != null)
			{
				for (int i = 0; i < array.Length; i++)
				{
					try
					{
						int num = Integer.parseInt(String.instancehelper_substring(array[i], String.instancehelper_length(b) + 1, String.instancehelper_length(array[i])));
						if (num > highest)
						{
							highest = num;
						}
					}
					catch (NumberFormatException)
					{
					}
				}
				highest++;
			}
			b = new StringBuffer().append(b).append('_').append(Integer.toString(highest))
				.toString();
			File newDir = new File(parentDir, b);
			if (newDir.mkdir())
			{
				return new StringBuffer().append(a).append("/").append(b).toString();
			}
			return a;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void writeHeader()
		{
			if (header != null && pw != null && curSize == 0)
			{
				pw.println(header);
				curSize += String.instancehelper_length(header);
			}
		}

		private void advanceFileIndex()
		{
			try
			{
				pw.close();
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
			DataInputStream dataInputStream = null;
			try
			{
				dataInputStream = new DataInputStream(new FileInputStream(new StringBuffer().append(fileNameBase).append(".index").toString()));
				lastLogFileIndex.clear();
				lastLogFileIndex.load(dataInputStream);
				try
				{
					fileNumber = Integer.parseInt((string)lastLogFileIndex.get("indexOfLastLogFile"));
				}
				catch (System.Exception ex)
				{
					if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
					{
						throw;
					}
					fileNumber = maxFiles;
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				if (dataInputStream != null)
				{
					try
					{
						dataInputStream.close();
					}
					catch (System.Exception ex)
					{
						if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
						{
							throw;
						}
					}
				}
			}
			fileNumber++;
			if (fileNumber > maxFiles)
			{
				fileNumber = 1;
			}
			curSize = 0;
			try
			{
				lastLogFileIndex.put("indexOfLastLogFile", new StringBuffer().append("").append(fileNumber).toString());
				FileOutputStream indexStream = new FileOutputStream(new StringBuffer().append(fileNameBase).append(".index").toString());
				try
				{
					lastLogFileIndex.save(indexStream, "LogFileTraceWriter - DO NOT EDIT");
				}
				finally
				{
					indexStream.close();
				}
			}
			catch (IOException)
			{
			}
		}

		/// <exception cref="java.io.IOException"></exception>
		public LogFileTraceWriter(string str1, string str2, string str3, string str4, int i1, int i2, bool b)
			: this(str1, str2, str3, str4, i1, i2, 7, b)
		{
		}

		/// <exception cref="java.io.IOException"></exception>
		public LogFileTraceWriter(string str1, string str2, int i1, int i2)
			: this(".", (string)null, str1, str2, i1, i2, 7, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doClose()
		{
			try
			{
				pw.close();
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doFlush()
		{
			try
			{
				pw.flush();
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<Exception>(ex, ByteCodeHelper.MapFlags.None) == null)
				{
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doPrintln(string str, int i)
		{
			try
			{
				string str2 = new StringBuffer().append(Integer.toString(i)).append(": ").append(str)
					.toString();
				int num = String.instancehelper_length(str2);
				if (useThread && thread != null)
				{
					thread.sendTraceMessage(str2);
				}
				else
				{
					if (num + curSize > trigger)
					{
						openNextFile();
					}
					curSize += num;
					pw.println(str2);
				}
			}
			catch (IOException)
			{
			}
		}

		public string getFileNameBase()
		{
			return fileNameBase;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getFileExtension()
		{
			return String.instancehelper_substring(fileNameExtension, 1);
		}

		public int getMaxFiles()
		{
			return maxFiles;
		}

		public int getMaxFileSize()
		{
			return maxSize;
		}

		public int getCurrentFile()
		{
			return fileNumber;
		}

		public string getHeader()
		{
			return header;
		}
	}
}
