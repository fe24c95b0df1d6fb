/*
 * Keeps one-shot timers in a list ordered by due tick and runs the due ones when polled. Ticks are
 * unsigned and compared through a signed difference, so the ordering holds across a wrap of
 * Environment.TickCount.
 */
using System;
using System.Collections.Generic;

namespace RENVOTIX
{
	public class CTimerMgr
	{
		public void AddTimer(uint dwMilliSeconds, Action cbOnTimer)
		{
			uint dwTimeoutTime = (uint)Environment.TickCount + dwMilliSeconds;
			int dwIndex = m_oTimerList.Count;
			// The strict greater-than stops before an equal time, so a new timer goes after those
			// already due at the same tick.
			while (dwIndex > 0 && (int)(m_oTimerList[dwIndex - 1].dwTimeoutTime - dwTimeoutTime) > 0)
			{
				--dwIndex;
			}
			m_oTimerList.Insert(dwIndex, (dwTimeoutTime, cbOnTimer));
		}

		internal int Poll(uint dwTime, int dwMaxCount)
		{
			int dwCount = 0;
			// dwCount counts up from zero, so a negative cap is never reached and leaves the count
			// unbounded.
			while (dwCount != dwMaxCount && m_oTimerList.Count > 0 && (int)(dwTime - m_oTimerList[0].dwTimeoutTime) >= 0)
			{
				Action cbOnTimer = m_oTimerList[0].cbOnTimer;
				// The entry is removed before its callback runs, so the callback can add timers
				// without disturbing this loop.
				m_oTimerList.RemoveAt(0);
				cbOnTimer();
				++dwCount;
			}
			return dwCount;
		}

		/// <summary>
		/// Kept sorted by time; equal times stay in the order added.
		/// </summary>
		private List<(uint dwTimeoutTime, Action cbOnTimer)> m_oTimerList = new List<(uint dwTimeoutTime, Action cbOnTimer)>();
	}
}
