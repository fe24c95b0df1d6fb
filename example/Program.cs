/*
 * Main drives a runner by hand, waiting on the futex for up to 10 ms and then polling the runner,
 * until m_bDone is set. CProgram is polled by that runner, and its first poll starts the async
 * _Run. _Run connects to a service twice, awaits work on the thread pool, awaits one runner
 * update, and then adds a 200 ms timer whose callback ends the loop.
 */
using System;
using System.Threading.Tasks;
using RENVOTIX;

internal class CExampleFrontend : CServiceFrontend
{
	protected override void _Awake()
	{
		CRunnerLogger.Print(ELogLevel.Info, "frontend awakened");
	}
}

internal class CProgram : IPollInRunner
{
	private static void Main()
	{
		CFutex oFutex = new CFutex();
		CRunner oRunner = new CRunner("main", oFutex);
		CProgram oProgram = new CProgram();
		oRunner.AddPollInRunner(oProgram);
		while (!oProgram.m_bDone)
		{
			oFutex.Wait(10);
			oRunner.Poll();
		}
	}

	public void Poll()
	{
		if (!m_bStarted)
		{
			// Set before calling _Run so that later polls never start a second run.
			m_bStarted = true;
			_Run();
		}
	}

	private async void _Run()
	{
		CService<CExampleFrontend> oService = new CService<CExampleFrontend>(o => new CExampleFrontend());
		CRunnerLogger.Print(ELogLevel.Info, $"second connect gives the same frontend: {oService.Connect() == oService.Connect()}");
		int dwThreadId = Environment.CurrentManagedThreadId;
		int dwValue = await Task.Run(() => 6 * 7);
		CRunnerLogger.Print(ELogLevel.Info, $"computed {dwValue}; back on the runner's thread: {Environment.CurrentManagedThreadId == dwThreadId}");
		await CRunner.Current.WaitForUpdate();
		CRunnerLogger.Print(ELogLevel.Info, "an update of the runner ended");
		CRunner.Current.TimerMgr.AddTimer(200, () =>
		{
			CRunnerLogger.Print(ELogLevel.Info, "timer fired after 200 ms; done");
			// Main's loop reads this flag, so it stops at its next check.
			m_bDone = true;
		});
	}

	private bool m_bStarted;

	private bool m_bDone;
}
