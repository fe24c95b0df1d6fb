/*
 * Sends log calls to one implementation from a static array, picked by index. The compiler fills
 * in the caller's file, member and line.
 */
using System.Runtime.CompilerServices;

namespace RENVOTIX
{
	public static class CRunnerLogger
	{
		public static void Print(ELogLevel eLogLevel, string strLog, ushort dwLoggerIndex = 0, [CallerFilePath] string strCallerFilePath = "", [CallerMemberName] string strCallerMemberName = "", [CallerLineNumber] int dwCallerLineNumber = 0)
		{
			m_oImpls[dwLoggerIndex].Print(eLogLevel, strLog, strCallerFilePath, strCallerMemberName, dwCallerLineNumber);
		}

		static CRunnerLogger()
		{
			// Only index 0 exists: Debug and above, prefixed, printed to the console.
			m_oImpls = new CRunnerLoggerImpl[] { new CRunnerLoggerImpl(ELogLevel.Debug, true, new CConsoleLogPrinter()) };
		}

		private static CRunnerLoggerImpl[] m_oImpls;
	}
}
