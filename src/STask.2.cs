using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public struct STask<T>
	{
		public Task<T> WhenDone()
		{
			return default(Task<T>);
		}

		public override bool Equals(object obj)
		{
			return default(bool);
		}

		public override int GetHashCode()
		{
			return default(int);
		}

		/// <summary>
		/// The inner task yields an error and a value as one tuple, matching the two-argument
		/// callback.
		/// </summary>
		internal STask(Task<ValueTuple<Exception, T>> oInnerTask, Action<Exception, T> cbAction)
		{
			m_oInnerTask = oInnerTask;
			Action = cbAction;
		}

		private Task<ValueTuple<Exception, T>> m_oInnerTask;

		/// <summary>
		/// Receives the same error and value pair that the inner task carries.
		/// </summary>
		public Action<Exception, T> Action
		{
			get;
		}

		public bool IsNull
		{
			get
			{
				return default(bool);
			}
		}
	}
}
