/*
 * Tests STask values from CTaskHelper. WhenDone is expected to complete after Action(null), to
 * throw the very exception passed to Action, and in the generic form to give the value passed in.
 * A default STask reports IsNull, and equality holds between copies but not between separate
 * pending tasks.
 */
using System;
using System.Threading.Tasks;
using RENVOTIX;
using Xunit;

public class STaskTests
{
	[Fact]
	public async Task ActionNullCompletesWhenDone()
	{
		STask oTask = CTaskHelper.CreatePendingTask();
		Task oWhenDone = oTask.WhenDone();
		Assert.False(oWhenDone.IsCompleted);
		oTask.Action(null);
		await oWhenDone;
	}

	[Fact]
	public async Task ActionExceptionMakesWhenDoneThrowIt()
	{
		STask oTask = CTaskHelper.CreatePendingTask();
		InvalidOperationException e = new InvalidOperationException();
		oTask.Action(e);
		Assert.Same(e, await Assert.ThrowsAsync<InvalidOperationException>(() => oTask.WhenDone()));
	}

	[Fact]
	public async Task GenericActionGivesValue()
	{
		STask<int> oTask = CTaskHelper.CreatePendingTask<int>();
		oTask.Action(null, 5);
		Assert.Equal(5, await oTask.WhenDone());
	}

	[Fact]
	public void IsNullAndEquals()
	{
		STask oTask = CTaskHelper.CreatePendingTask();
		STask oCopy = oTask;
		Assert.True(default(STask).IsNull);
		Assert.False(oTask.IsNull);
		Assert.True(oCopy.Equals(oTask));
		Assert.False(CTaskHelper.CreatePendingTask().Equals(oTask));
	}
}
