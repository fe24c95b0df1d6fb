/*
 * Drives one cooperative update loop. Poll makes this runner and its synchronization context
 * current on the calling thread, then runs posted callbacks, timers and poll hooks in that order,
 * and finally completes the task handed out by WaitForUpdate. Connect caches frontends per service
 * for whichever runner is polling.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public class CRunner
	{
		public CRunner(string strName, CFutex oFutex = null, int dwExecTimerCountPerPoll = -1, int dwExecSyncContextCallbackCountPerPoll = -1)
		{
			Name = strName;
			ExecTimerCountPerPoll = dwExecTimerCountPerPoll;
			ExecSyncContextCallbackCountPerPoll = dwExecSyncContextCallbackCountPerPoll;
			Context = new CMPSCSynchronizationContext(oFutex);
			TimerMgr = new CTimerMgr();
			m_oConnectedFrontends = new Dictionary<IService, CServiceFrontend>();
			m_oPollInRunnerList = new List<IPollInRunner>();
			Interlocked.Increment(ref m_dwRunnerCount);
		}

		public static CRunner Current
		{
			get
			{
				return m_oCurrent;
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

		public int ExecTimerCountPerPoll
		{
			get;
			private set;
		}

		public int ExecSyncContextCallbackCountPerPoll
		{
			get;
			private set;
		}

		public void AddPollInRunner(IPollInRunner oPollInRunner)
		{
			m_oPollInRunnerList.Add(oPollInRunner);
		}

		public void Poll()
		{
			CRunner oPrevRunner = m_oCurrent;
			SynchronizationContext oPrevContext = SynchronizationContext.Current;
			// The previous runner and context are restored in finally, so a nested Poll or a
			// throwing callback leaves the thread as it was.
			m_oCurrent = this;
			SynchronizationContext.SetSynchronizationContext(Context);
			try
			{
				_Poll();
			}
			finally
			{
				m_oCurrent = oPrevRunner;
				SynchronizationContext.SetSynchronizationContext(oPrevContext);
			}
		}

		private void _Poll()
		{
			// The uint cast keeps time increasing past the TickCount wrap. For example,
			// int.MinValue becomes 2147483648, one past int.MaxValue.
			m_dwTime = (uint)Environment.TickCount;
			((CMPSCSynchronizationContext)Context).Poll(ExecSyncContextCallbackCountPerPoll);
			TimerMgr.Poll(m_dwTime, ExecTimerCountPerPoll);
			foreach (IPollInRunner oPollInRunner in m_oPollInRunnerList)
			{
				oPollInRunner.Poll();
			}
			if (!m_oUpdateEndTask.IsNull)
			{
				// The field is cleared before completing, so a WaitForUpdate made from here on
				// gets a new task for the next poll.
				STask oUpdateEndTask = m_oUpdateEndTask;
				m_oUpdateEndTask = default(STask);
				oUpdateEndTask.Action(null);
			}
		}

		/// <summary>
		/// Every caller within one poll shares a single pending task. It completes with a null
		/// exception at the end of the next _Poll.
		/// </summary>
		public Task WaitForUpdate()
		{
			if (m_oUpdateEndTask.IsNull)
			{
				m_oUpdateEndTask = CTaskHelper.CreatePendingTask();
			}
			return m_oUpdateEndTask.WhenDone();
		}

		internal FRONTEND Connect<FRONTEND>(CService<FRONTEND> oService, Func<CService<FRONTEND>, FRONTEND> cbNewFrontend) where FRONTEND : CServiceFrontend
		{
			// A repeat Connect returns the cached frontend. The runner is assigned before
			// ExecAwake so that _Awake can use it.
			if (m_oConnectedFrontends.TryGetValue(oService, out CServiceFrontend oFrontend))
			{
				return (FRONTEND)oFrontend;
			}
			FRONTEND oNewFrontend = cbNewFrontend(oService);
			oNewFrontend.m_oRunner = this;
			m_oConnectedFrontends.Add(oService, oNewFrontend);
			oNewFrontend.ExecAwake(oService);
			return oNewFrontend;
		}

		private Dictionary<IService, CServiceFrontend> m_oConnectedFrontends;

		private uint m_dwTime;

		[ThreadStatic]
		internal static CRunner m_oCurrent;

		public static int m_dwRunnerCount;

		private STask m_oUpdateEndTask;

		private STask m_oLateUpdateEndTask;

		private bool m_bIsNodeSynchronizationContext;

		private bool m_bIsNodeSynchronizationContextQueueEmpty;

		private List<IPollInRunner> m_oPollInRunnerList;
	}
}
