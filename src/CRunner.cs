using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public class CRunner
	{
		/// <summary>
		/// Reads a per-thread field, so each thread sees only the runner stored on it.
		/// </summary>
		public static CRunner Current
		{
			get
			{
				return null;
			}
		}

		public string Name
		{
			get;
			private set;
		}

		internal SynchronizationContext Context
		{
			get;
		}

		public CTimerMgr TimerMgr
		{
			get;
		}

		/// <summary>
		/// Caps how many timers one poll runs, so a burst cannot stall a single poll.
		/// </summary>
		public int ExecTimerCountPerPoll
		{
			get;
			private set;
		}

		/// <summary>
		/// Caps callbacks drained per poll, separately from the timer cap.
		/// </summary>
		public int ExecSyncContextCallbackCountPerPoll
		{
			get;
			private set;
		}

		public void Poll()
		{
		}

		private void _Poll()
		{
		}

		public Task WaitForUpdate()
		{
			return default(Task);
		}

		internal FRONTEND Connect<FRONTEND>(CService<FRONTEND> oService, Func<CService<FRONTEND>, FRONTEND> cbNewFrontend) where FRONTEND : CServiceFrontend
		{
			return null;
		}

		/// <summary>
		/// Keyed by service, so a runner holds at most one frontend per service.
		/// </summary>
		private Dictionary<IService, CServiceFrontend> m_oConnectedFrontends;

		private uint m_dwTime;

		/// <summary>
		/// ThreadStatic: a runner stored on one thread reads as null on any other.
		/// </summary>
		[ThreadStatic]
		internal static CRunner m_oCurrent;

		/// <summary>
		/// A single static count shared by every thread, not per runner.
		/// </summary>
		public static int m_dwRunnerCount;

		private STask m_oUpdateEndTask;

		private STask m_oLateUpdateEndTask;

		private bool m_bIsNodeSynchronizationContext;

		private bool m_bIsNodeSynchronizationContextQueueEmpty;

		private List<IPollInRunner> m_oPollInRunnerList;
	}
}
