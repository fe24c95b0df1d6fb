using System.Runtime.CompilerServices;

namespace RENVOTIX
{
	public class CTaskHelper
	{
		/// <summary>
		/// Creates an STask, with a generic overload for tasks that carry a value.
		/// </summary>
		public static STask CreatePendingTask()
		{
			return default(STask);
		}

		public static STask<T> CreatePendingTask<T>()
		{
			return default(STask<T>);
		}
	}
}
