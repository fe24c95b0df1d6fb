using System.Runtime;
using System.Threading;

namespace RENVOTIX
{
	public class CFutex
	{
		/// <summary>
		/// A default of -1 matches Timeout.Infinite, the usual .NET "no time limit" value.
		/// </summary>
		public bool Wait(int dwMilliSeconds = -1)
		{
			lock (m_oMonitorObject)
			{
				while (m_dwCount == 0)
				{
					if (!Monitor.Wait(m_oMonitorObject, dwMilliSeconds))
					{
						return false;
					}
				}
				--m_dwCount;
				return true;
			}
		}

		public void Wake()
		{
			lock (m_oMonitorObject)
			{
				++m_dwCount;
				Monitor.Pulse(m_oMonitorObject);
			}
		}

		private object m_oMonitorObject = new object();

		private int m_dwCount;
	}
}
