namespace RENVOTIX
{
	public class CTimerMgr
	{
	}
}
