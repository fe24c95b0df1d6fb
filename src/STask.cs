/*
 * Value-type handle to a task whose result is an optional exception. Action sets that result, and
 * WhenDone awaits it and throws if an exception is present.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public struct STask
	{
		public async Task WhenDone()
		{
			Exception e = await m_oInnerTask;
			if (e != null)
			{
				throw e;
			}
		}

		public Action<Exception> Action
		{
			get;
		}

		public bool IsNull
		{
			get
			{
				return m_oInnerTask == null;
			}
		}

		public override bool Equals(object obj)
		{
			// Handles are equal only when they wrap the same task. A default handle is IsNull and
			// hashes to 0.
			return obj is STask oOther && oOther.m_oInnerTask == m_oInnerTask;
		}

		public override int GetHashCode()
		{
			return m_oInnerTask?.GetHashCode() ?? 0;
		}

		internal STask(Task<Exception> oInnerTask, Action<Exception> cbAction)
		{
			m_oInnerTask = oInnerTask;
			Action = cbAction;
		}

		private Task<Exception> m_oInnerTask;
	}
}
