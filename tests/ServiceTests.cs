/*
 * Tests that CService gives one frontend per runner. Two Connect calls within one poll return the
 * same object, awoken once, while a poll on another runner gets a different frontend.
 */
using RENVOTIX;
using Xunit;

public class ServiceTests
{
	private class CTestFrontend : CServiceFrontend
	{
		protected override void _Awake()
		{
			++m_dwAwakeCount;
		}

		public int m_dwAwakeCount;
	}

	private static CTestFrontend[] _ConnectTwice(CService<CTestFrontend> oService)
	{
		CTestFrontend[] oFrontends = new CTestFrontend[2];
		// Each call uses a fresh runner, so calling this helper a second time yields a new
		// frontend.
		CRunner oRunner = new CRunner("test");
		oRunner.AddPollInRunner(new CPollInRunner(() =>
		{
			oFrontends[0] = oService.Connect();
			oFrontends[1] = oService.Connect();
		}));
		oRunner.Poll();
		return oFrontends;
	}

	[Fact]
	public void ConnectGivesOneFrontendPerRunner()
	{
		CService<CTestFrontend> oService = new CService<CTestFrontend>(o => new CTestFrontend());
		CTestFrontend[] oFrontends = _ConnectTwice(oService);
		Assert.Same(oFrontends[0], oFrontends[1]);
		Assert.Equal(1, oFrontends[0].m_dwAwakeCount);
		Assert.NotSame(oFrontends[0], _ConnectTwice(oService)[0]);
	}
}
