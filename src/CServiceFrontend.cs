/*
 * Base for per-runner frontends, bound to their runner and service before _Awake runs once.
 */
namespace RENVOTIX
{
	public abstract class CServiceFrontend
	{
		internal void ExecAwake(IService oService)
		{
			m_oService = oService;
			_Awake();
		}

		protected abstract void _Awake();

		internal IService m_oService;

		internal CRunner m_oRunner;
	}
}
