/*
 * Severities in increasing order; None ranks above all others.
 */
namespace RENVOTIX
{
	public enum ELogLevel
	{
		Debug,
		Info,
		Warning,
		Error,
		None
	}
}
