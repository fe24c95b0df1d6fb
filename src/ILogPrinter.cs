/*
 * Sink receiving each log line after level filtering and formatting.
 */
namespace RENVOTIX
{
	public interface ILogPrinter
	{
		void Print(ELogLevel eLogLevel, string strLog);
	}
}
