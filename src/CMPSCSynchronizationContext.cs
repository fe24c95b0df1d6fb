/*
 * Holds posted callbacks in a queue and runs them on whichever thread calls Poll. Each Post also
 * wakes the optional futex so a sleeping poller resumes.
 */
using System.Threading;

namespace RENVOTIX
{
	internal class CMPSCSynchronizationContext : SynchronizationContext
	{
		internal CMPSCSynchronizationContext(CFutex oFutex)
		{
			m_oQueue = new CMPSCQueue<SSendOrPostCallbackInfo>();
			m_oFutex = oFutex;
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			m_oQueue.Enqueue(new SSendOrPostCallbackInfo { callback = d, state = state });
			m_oFutex?.Wake();
		}

		public int Poll(int dwMaxCount = -1)
		{
			int dwCount = 0;
			// A negative dwMaxCount never equals dwCount, so the default -1 drains the whole
			// queue.
			while (dwCount != dwMaxCount && m_oQueue.TryDequeue(out SSendOrPostCallbackInfo oInfo))
			{
				oInfo.callback(oInfo.state);
				++dwCount;
			}
			return dwCount;
		}

		private CMPSCQueue<SSendOrPostCallbackInfo> m_oQueue;

		private CFutex m_oFutex;
	}
}
