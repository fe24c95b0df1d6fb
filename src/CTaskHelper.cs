/*
 * Creates pending STask handles. Their Action completes the inner task with an exception or value
 * stored as the result, not as a fault. WhenDone later rethrows that exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace RENVOTIX
{
	public class CTaskHelper
	{
		public static STask CreatePendingTask()
		{
			TaskCompletionSource<Exception> oSource = new TaskCompletionSource<Exception>();
			return new STask(oSource.Task, e => oSource.SetResult(e));
		}

		public static STask<T> CreatePendingTask<T>()
		{
			TaskCompletionSource<ValueTuple<Exception, T>> oSource = new TaskCompletionSource<ValueTuple<Exception, T>>();
			return new STask<T>(oSource.Task, (e, oValue) => oSource.SetResult((e, oValue)));
		}
	}
}
