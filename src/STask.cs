using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public struct STask
	{
		public Task WhenDone()
		{
			return default(Task);
		}

		/// <summary>
		/// The callback stored alongside the inner task at construction.
		/// </summary>
		public Action<Exception> Action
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

		/// <summary>
		/// Equals is overridden together with GetHashCode; keep the two consistent.
		/// </summary>
		public override bool Equals(object obj)
		{
			return default(bool);
		}

		public override int GetHashCode()
		{
			return default(int);
		}

		/// <summary>
		/// default(STask) leaves both fields null.
		/// </summary>
		internal STask(Task<Exception> oInnerTask, Action<Exception> cbAction)
		{
			m_oInnerTask = oInnerTask;
			Action = cbAction;
		}

		private Task<Exception> m_oInnerTask;
	}
}
