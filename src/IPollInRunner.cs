/*
 * Hook that each CRunner poll calls after timers and callbacks.
 */
namespace RENVOTIX
{
	public interface IPollInRunner
	{
		void Poll();
	}
}
