/*
 * Value-type handle to a task whose result is an exception-and-value pair. Action sets that pair,
 * and WhenDone awaits it, returning the value or throwing the exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public struct STask<T>
	{
		public async Task<T> WhenDone()
		{
			(Exception e, T oValue) = await m_oInnerTask;
			// Throwing here faults the Task that WhenDone returns, so the caller's await rethrows
			// it.
			if (e != null)
			{
				throw e;
			}
			return oValue;
		}

		public override bool Equals(object obj)
		{
			// Equality compares task references. Two default handles are equal, and a default
			// handle hashes to 0.
			return obj is STask<T> oOther && oOther.m_oInnerTask == m_oInnerTask;
		}

		public override int GetHashCode()
		{
			return m_oInnerTask?.GetHashCode() ?? 0;
		}

		internal STask(Task<ValueTuple<Exception, T>> oInnerTask, Action<Exception, T> cbAction)
		{
			m_oInnerTask = oInnerTask;
			Action = cbAction;
		}

		private Task<ValueTuple<Exception, T>> m_oInnerTask;

		public Action<Exception, T> Action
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
	}
}
