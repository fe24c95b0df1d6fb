/*
 * Tests the runner logger. The static Print is expected to write a prefixed line to the console,
 * and the implementation is expected to drop lower levels and send the text to each printer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using RENVOTIX;
using Xunit;

public class LoggerTests
{
	private class CRecordingPrinter : ILogPrinter
	{
		public void Print(ELogLevel eLogLevel, string strLog)
		{
			m_oLogs.Add(strLog);
		}

		public List<string> m_oLogs = new List<string>();
	}

	/// <summary>
	/// CallerLineNumber fills in the caller's line, so _Line() + 1 is the line of the Print call
	/// that follows.
	/// </summary>
	private static int _Line([CallerLineNumber] int dwLine = 0)
	{
		return dwLine;
	}

	[Fact]
	public void PrintWritesPrefixedLineToConsole()
	{
		StringWriter oWriter = new StringWriter();
		TextWriter oOut = Console.Out;
		Console.SetOut(oWriter);
		int dwLine = _Line() + 1;
		CRunnerLogger.Print(ELogLevel.Info, "hello");
		Console.SetOut(oOut);
		// The expected prefix holds a timestamp down to milliseconds, the level, the file name and
		// line, and the method, followed by the text.
		Assert.Matches($@"^\[\d{{4}}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{{3}}\]\[Info\]\[LoggerTests\.cs:{dwLine} PrintWritesPrefixedLineToConsole\] hello\r?\n$", oWriter.ToString());
	}

	[Fact]
	public void ImplDropsLowerLevelsAndSendsTextToEveryPrinter()
	{
		CRecordingPrinter oFirst = new CRecordingPrinter();
		CRecordingPrinter oSecond = new CRecordingPrinter();
		// The threshold is Warning, so Info is dropped and Error goes to both printers.
		CRunnerLoggerImpl oImpl = new CRunnerLoggerImpl(ELogLevel.Warning, false, oFirst, oSecond);
		oImpl.Print(ELogLevel.Info, "info", "a.cs", "M", 1);
		oImpl.Print(ELogLevel.Error, "error", "a.cs", "M", 1);
		Assert.Equal(new[] { "error" }, oFirst.m_oLogs);
		Assert.Equal(new[] { "error" }, oSecond.m_oLogs);
	}
}
