/*
 * Tests CRunner through an adapter that turns a lambda into a poll-in-runner. _GetContext captures
 * the SynchronizationContext that is current during a poll, and the tests post work to it. The
 * checks cover the current runner during and after a poll, a per-poll cap on posted callbacks, a
 * futex wake from another thread, timer order and cap, and the completion of WaitForUpdate.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RENVOTIX;
using Xunit;

internal class CPollInRunner : IPollInRunner
{
	public CPollInRunner(Action cbPoll)
	{
		m_cbPoll = cbPoll;
	}

	public void Poll()
	{
		m_cbPoll();
	}

	private Action m_cbPoll;
}

public class RunnerTests
{
	private static SynchronizationContext _GetContext(CRunner oRunner)
	{
		SynchronizationContext oContext = null;
		oRunner.AddPollInRunner(new CPollInRunner(() => oContext = SynchronizationContext.Current));
		oRunner.Poll();
		return oContext;
	}

	[Fact]
	public void PollInRunnerSeesCurrentRunner()
	{
		CRunner oRunner = new CRunner("test");
		CRunner oSeen = null;
		oRunner.AddPollInRunner(new CPollInRunner(() => oSeen = CRunner.Current));
		oRunner.Poll();
		Assert.Same(oRunner, oSeen);
		Assert.Null(CRunner.Current);
	}

	[Fact]
	public void PostedCallbacksRunOnLaterPollsWithinCap()
	{
		// With a cap of 2 here, three posts run two callbacks on the first poll and the last one
		// on the second.
		CRunner oRunner = new CRunner("test", null, -1, 2);
		SynchronizationContext oContext = _GetContext(oRunner);
		int dwRan = 0;
		for (int i = 0; i < 3; ++i)
		{
			oContext.Post(_ => ++dwRan, null);
		}
		Assert.Equal(0, dwRan);
		oRunner.Poll();
		Assert.Equal(2, dwRan);
		oRunner.Poll();
		Assert.Equal(3, dwRan);
	}

	[Fact]
	public void PostFromAnotherThreadWakesFutex()
	{
		CFutex oFutex = new CFutex();
		SynchronizationContext oContext = _GetContext(new CRunner("test", oFutex));
		// Nothing has been posted yet, so the wait times out and returns false.
		Assert.False(oFutex.Wait(10));
		Task.Run(() => oContext.Post(_ => { }, null));
		Assert.True(oFutex.Wait(10000));
	}

	[Fact]
	public void DueTimersRunEarliestFirstWithinCap()
	{
		// A cap of 1 lets one due timer run per poll, and the 60-second timer never becomes due in
		// this test.
		CRunner oRunner = new CRunner("test", null, 1);
		List<int> oRan = new List<int>();
		oRunner.TimerMgr.AddTimer(60000, () => oRan.Add(3));
		oRunner.TimerMgr.AddTimer(0, () => oRan.Add(1));
		oRunner.TimerMgr.AddTimer(0, () => oRan.Add(2));
		oRunner.Poll();
		// Of the two timers due at once, the one added first runs first.
		Assert.Equal(new[] { 1 }, oRan);
		oRunner.Poll();
		oRunner.Poll();
		Assert.Equal(new[] { 1, 2 }, oRan);
	}

	[Fact]
	public void WaitForUpdateCompletesOnPoll()
	{
		CRunner oRunner = new CRunner("test");
		Task oTask = null;
		oRunner.AddPollInRunner(new CPollInRunner(() =>
		{
			oTask = oRunner.WaitForUpdate();
			// The task is still pending inside the poll that created it and is expected to
			// complete by the end of that same Poll.
			Assert.False(oTask.IsCompleted);
		}));
		oRunner.Poll();
		Assert.True(oTask.IsCompletedSuccessfully);
	}
}
