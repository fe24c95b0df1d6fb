using System.Runtime;
using System.Threading;

namespace RENVOTIX
{
	public class CFutex
	{
		/// <summary>
		/// Waits for a wake, by default with no time limit; false when dwMilliSeconds pass first.
		/// </summary>
		public bool Wait(int dwMilliSeconds = Timeout.Infinite)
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
