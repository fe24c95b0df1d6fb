using System.Threading;

namespace RENVOTIX
{
	internal class CMPSCSynchronizationContext : SynchronizationContext
	{
		/// <summary>
		/// Drains queued callbacks and returns an int count; the -1 default is a sentinel for the
		/// cap.
		/// </summary>
		public int Poll(int dwMaxCount = -1)
		{
			return default(int);
		}

		/// <summary>
		/// Each entry keeps a callback with its state so it can run later on the polling thread.
		/// </summary>
		private CMPSCQueue<SSendOrPoostCallbackInfo> m_oQueue;

		private CFutex m_oFutex;
	}
}
