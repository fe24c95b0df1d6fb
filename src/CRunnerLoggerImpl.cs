using System;
using System.Collections.Generic;

namespace RENVOTIX
{
	public class CRunnerLoggerImpl
	{
		public Func<DateTimeOffset> GetCurDateTime
		{
			get;
			private set;
		}

		public void Print(ELogLevel eLogLevel, string strLog, string strCallerFilePath, string strCallerMemberName, int dwCallerLineNumber)
		{
		}

		/// <summary>
		/// One implementation can send each line to several printers.
		/// </summary>
		private List<ILogPrinter> m_oLogPrinter;

		private bool m_bEnablePrefix;

		/// <summary>
		/// The threshold level this implementation is configured with.
		/// </summary>
		private ELogLevel m_eLogLevel;
	}
}
