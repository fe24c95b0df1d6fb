/*
 * Drops messages below a minimum level and can prefix them with time, level and caller location.
 * It then hands the same string to every printer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RENVOTIX
{
	public class CRunnerLoggerImpl
	{
		public CRunnerLoggerImpl(ELogLevel eLogLevel, bool bEnablePrefix, params ILogPrinter[] oLogPrinters)
		{
			GetCurDateTime = () => DateTimeOffset.Now;
			m_eLogLevel = eLogLevel;
			m_bEnablePrefix = bEnablePrefix;
			m_oLogPrinter = new List<ILogPrinter>(oLogPrinters);
		}

		public Func<DateTimeOffset> GetCurDateTime
		{
			get;
			private set;
		}

		public void Print(ELogLevel eLogLevel, string strLog, string strCallerFilePath, string strCallerMemberName, int dwCallerLineNumber)
		{
			// Comparison follows ELogLevel order, so a minimum of Warning drops Debug and Info. A
			// minimum of None passes only messages logged at None.
			if (eLogLevel < m_eLogLevel)
			{
				return;
			}
			if (m_bEnablePrefix)
			{
				// Only the file name of the caller path is kept, for example [Info][CRunner.cs:42
				// Poll].
				strLog = $"[{GetCurDateTime():yyyy-MM-dd HH:mm:ss.fff}][{eLogLevel}][{Path.GetFileName(strCallerFilePath)}:{dwCallerLineNumber} {strCallerMemberName}] {strLog}";
			}
			foreach (ILogPrinter oLogPrinter in m_oLogPrinter)
			{
				oLogPrinter.Print(eLogLevel, strLog);
			}
		}

		private List<ILogPrinter> m_oLogPrinter;

		private bool m_bEnablePrefix;

		private ELogLevel m_eLogLevel;
	}
}
