using System;
using System.Runtime.CompilerServices;

namespace com.calranex.services.jtprefs
{
	public partial class jtprefsFrame : javax.swing.JFrame
	{
		/// <summary>
		/// Returns an empty string when DefaultJtapiPeer.class is not on the system class path.
		/// </summary>
		public static string getJTPrefsDefaultPath()
		{
			java.net.URL systemResource = java.lang.ClassLoader.getSystemResource("DefaultJtapiPeer.class");
			if (systemResource != null)
			{
				return getServices(systemResource);
			}
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getID()
		{
			setMaximumSize.removeAllItems();
			setMaximumSize.insertItemAt(dff.getString("KEY_SEC_ERROR"), 0);
			setMaximumSize.insertItemAt(dff.getString("KEY_SEC_DEBUG"), 1);
			setMaximumSize.insertItemAt(dff.getString("KEY_SEC_DETAILED"), 2);
			// The saved level is used directly as an index, so it must be 0, 1 or 2 to match the
			// three items.
			setMaximumSize.setSelectedIndex(dex.getSecurityTracelevel());
			setMaximumSize.setVisible(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getSecurityTracelevel()
		{
			int value = dgl.isSelected() ? 1 : 0;
			setAlarmServiceHostname.setEnabled(value != 0);
			insertItemAt.setEnabled(value != 0);
			getTraceNames.setEnabled(value != 0);
			getTracePath.setEnabled(value != 0);
			dgr.setEnabled(value != 0);
			if (value == 0)
			{
				// Greys the border title to match the controls disabled above.
				java.awt.Color titleColor = new java.awt.Color(102, 102, 103);
				dfo = (javax.swing.border.TitledBorder)dgr.getBorder();
				dfo.setTitleColor(titleColor);
			}
			else
			{
				java.awt.Color titleColor2 = new java.awt.Color(0, 0, 0);
				dfo = (javax.swing.border.TitledBorder)dgr.getBorder();
				dfo.setTitleColor(titleColor2);
			}
		}

		/// <summary>
		/// Splits the class URL path with three parallel tables: the prefix to strip, the trailing
		/// text to cut, and the separator to keep up to. "/" must come last because it also matches
		/// paths starting with "/ZIP" or "/FILE".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string getServices(java.net.URL url)
		{
			string text = "";
			string[] array = new string[]
			{
				"/ZIP",
				"/FILE",
				"file:/",
				"/"
			};
			string[] array2 = new string[]
			{
				"/+/DefaultJtapiPeer.class",
				"/+/DefaultJtapiPeer.class",
				"!/DefaultJtapiPeer.class",
				"DefaultJtapiPeer.class"
			};
			string[] array3 = new string[]
			{
				"\\",
				"\\",
				"/",
				"/"
			};
			try
			{
				string text2 = url.getFile();
				int length = text2.Length;
				for (int i = 0; i < array.Length; i++)
				{
					if (text2.StartsWith(array[i], StringComparison.Ordinal))
					{
						// Example: "file:/C:/lib/a.jar!/DefaultJtapiPeer.class" drops "file:/" (6
						// characters) and "!/DefaultJtapiPeer.class" (24 characters), leaving
						// "C:/lib/a.jar".
						text = text2.Substring(array[i].Length, length - array2[i].Length - array[i].Length);
						int num = text.LastIndexOf(array3[i], StringComparison.Ordinal);
						// Keeps everything up to and including the last separator, so
						// "C:/lib/a.jar" becomes "C:/lib/". With no separator, num is -1 and the
						// result is empty.
						text = text.Substring(0, num + 1);
						text = text.Replace("%20", " ");
						return text;
					}
				}
			}
			catch (Exception)
			{
			}
			text = text.Replace("%20", " ");
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void main(string[] strarr)
		{
			new jtprefsFrame().show();
		}

		public jtprefsFrame()
		{
			dex = new com.calranex.jtapi.JTAPIProperties();
			dey = com.calranex.jtapi.JTAPIProperties.getDefaultPath();
			dfa = -1;
			dfb = 0;
			dfc = 0;
			dfr = true;
			dfs = "InstallTFTPIPAddress";
			dft = "UpgradeTFTPIPAddress";
			dfu = false;
			dfk = new string[10];
			// Ten slots, one per address field. Unused slots hold "" rather than null.
			for (int i = 0; i < 10; i++)
			{
				dfk[i] = "";
			}
			// Preferences must be loaded before any getter below reads them.
			dex.load();
			dfu = getString();
			getJtapiPostConditionTimeout();
			dfn = dff.getAvailableLanguages();
			CTQF();
			dfg = new java.awt.GridBagConstraints();
			dfi = new java.awt.GridBagConstraints();
			dfg.gridx = 0;
			dfg.gridwidth = 2;
			dfg.ipadx = 269;
			dfg.ipady = 0;
			dfg.fill = 2;
			dfg.insets = new java.awt.Insets(10, 50, 0, 50);
			dfg.anchor = 13;
			dfi.gridx = 0;
			dfi.gridwidth = 2;
			dfi.ipadx = 269;
			dfi.ipady = 0;
			dfi.fill = 2;
			dfi.insets = new java.awt.Insets(10, 30, 0, 50);
			dfi.anchor = 13;
			dfl = dex.getTraceNames();
			dfp = new bool[dfl.Length];
			dfj = new javax.swing.JCheckBox[dfl.Length];
			for (int i = 0; i < dfl.Length; i++)
			{
				dfi.gridy = i;
				dfj[i] = new javax.swing.JCheckBox(dfd[i]);
				dfj[i].setSelected(dex.getTraceValue(dfl[i]));
				dfp[i] = dex.getTraceValue(dfl[i]);
				dfj[i].setBackground(new java.awt.Color(255, 255, 255));
				dhe.add(dfj[i], dfi);
				// The debug row is found by its localized label, not by position. Its option boxes
				// are enabled only while that row is ticked.
				if (dfd[i].Equals(dff.getString("KEY_DEBUG")))
				{
					dez = i;
					dfm = dex.getDebuggingNames();
					dfq = new bool[dfm.Length];
					dfh = new javax.swing.JCheckBox[dfm.Length];
					for (int i2 = 0; i2 < dfm.Length; i2++)
					{
						dfg.gridy = i2;
						dfh[i2] = new javax.swing.JCheckBox(dfm[i2]);
						dfh[i2].setBackground(new java.awt.Color(255, 255, 255));
						dfh[i2].setEnabled(dfj[dez].isSelected());
						dfh[i2].setSelected(dex.getDebuggingValue(dfm[i2]));
						dfq[i2] = dex.getDebuggingValue(dfm[i2]);
						dhf.add(dfh[i2], dfg);
					}
				}
			}
			getRouteSelectTimeout();
			getKeyCode();
			getLanguageTFTPServerIP();
			getPeriodicWakeupInterval();
			string[] services = dex.getServices();
			if (services.Length > 0)
			{
				for (int i = 0; i < services.Length; i++)
				{
					if (!services[i].Equals("null", StringComparison.OrdinalIgnoreCase))
					{
						dfk[i] = services[i];
						// Counts only entries that are not the text "null".
						dfb++;
					}
					else
					{
						dfk[i] = "";
					}
					// A field holding fewer than 7 characters counts as free and takes the next
					// address, so the fields fill in order.
					if (dfz.getText().Length < 7)
					{
						dfz.setText(dfk[i]);
					}
					else if (dgb.getText().Length < 7)
					{
						dgb.setText(dfk[i]);
					}
					else if (dgc.getText().Length < 7)
					{
						dgc.setText(dfk[i]);
					}
					else if (dgd.getText().Length < 7)
					{
						dgd.setText(dfk[i]);
					}
					else if (dge.getText().Length < 7)
					{
						dge.setText(dfk[i]);
					}
					else if (dgf.getText().Length < 7)
					{
						dgf.setText(dfk[i]);
					}
					else if (dgg.getText().Length < 7)
					{
						dgg.setText(dfk[i]);
					}
					else if (dgh.getText().Length < 7)
					{
						dgh.setText(dfk[i]);
					}
					else if (dgi.getText().Length < 7)
					{
						dgi.setText(dfk[i]);
					}
					else if (dga.getText().Length < 7)
					{
						dga.setText(dfk[i]);
					}
					else
					{
						java.lang.System.@out.println("No Space to Put CM IP");
					}
					dfz.setEnabled(dfz.getText().Length >= 7);
					dgb.setEnabled(dgb.getText().Length >= 7);
					dgc.setEnabled(dgc.getText().Length >= 7);
					dgd.setEnabled(dgd.getText().Length >= 7);
					dge.setEnabled(dge.getText().Length >= 7);
					dgf.setEnabled(dgf.getText().Length >= 7);
					dgg.setEnabled(dgg.getText().Length >= 7);
					dgh.setEnabled(dgh.getText().Length >= 7);
					dgi.setEnabled(dgi.getText().Length >= 7);
					dga.setEnabled(dga.getText().Length >= 7);
				}
			}
			getMessage();
			getSecurityTraceEnable();
			dgm.setSelected(dex.getUseSyslog());
			insets.setText(dex.getSyslogCollector());
			ipadx.setText(new java.lang.StringBuffer().append("").append(dex.getSyslogCollectorUDPPort()).toString());
			dfo = (javax.swing.border.TitledBorder)dgs.getBorder();
			dfo.setTitle(dff.getString("KEY_SYSLOG_SETTING"));
			dfo = (javax.swing.border.TitledBorder)dgt.getBorder();
			dfo.setTitle(dff.getString("KEY_LOG_FILE_SETTING"));
			getSelectedIndex();
			dgp.setSelected(dex.getUseJavaConsoleTrace());
			dgn.setSelected(dex.getUseFileTrace());
			int numTraceFiles = dex.getNumTraceFiles();
			// Clamps the file count to the range 2 to 1000.
			if (numTraceFiles < 2)
			{
				numTraceFiles = 2;
			}
			else if (numTraceFiles > 1000)
			{
				numTraceFiles = 1000;
			}
			length.setText(java.lang.String.valueOf(numTraceFiles));
			// Converts bytes to whole megabytes, e.g. 5242880 becomes 5. Anything under 1 MB gives
			// 0, which is raised to 1 below.
			int num6 = dex.getTraceFileSize() / 1048576;
			if (num6 < 1)
			{
				num6 = 1;
			}
			else if (num6 > 100)
			{
				num6 = 100;
			}
			load.setText(java.lang.String.valueOf(num6));
			dgo.setSelected(dex.getUseSameDir());
			ipady.setText(dex.getTracePath());
			isEmpty.setText(dex.getTraceDirectory());
			isSelected.setText(dex.getFileNameBase());
			lastIndexOf.setText(dex.getFileNameExtension());
			@out.setText(java.lang.Integer.toString(dex.getJtapiPostConditionTimeout()));
			printStackTrace.setText(dex.getUseProgressAsDisconnectedCauses());
			dfo = (javax.swing.border.TitledBorder)dgt.getBorder();
			dfo.setTitle(dff.getString("KEY_LOG_FILE_SETTING"));
			getSelectedItem();
			getNumTraceFiles();
			setProviderOpenRequestTimeout.setText(dex.getLanguageTFTPServerIP());
		}
	}
}
