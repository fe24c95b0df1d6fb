/*
 * Gives ConcurrentQueue another type name and adds no members of its own.
 */
using System.Collections.Concurrent;

namespace RENVOTIX
{
	internal class CMPSCQueue<T> : ConcurrentQueue<T>
	{
	}
}
