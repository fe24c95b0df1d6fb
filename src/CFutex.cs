using System.Runtime;

namespace RENVOTIX
{
	public class CFutex
	{
		/// <summary>
		/// A default of -1 matches Timeout.Infinite, the usual .NET "no time limit" value.
		/// </summary>
		public bool Wait(int dwMilliSeconds = -1)
		{
			return default(bool);
		}

		private object m_oMonitorObject;

		private int m_dwCount;
	}
}
