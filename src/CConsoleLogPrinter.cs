/*
 * Writes each log line's text alone to standard output, leaving out its level.
 */
using System;

namespace RENVOTIX
{
	public class CConsoleLogPrinter : ILogPrinter
	{
		public void Print(ELogLevel eLogLevel, string strLog)
		{
			Console.WriteLine(strLog);
		}
	}
}
