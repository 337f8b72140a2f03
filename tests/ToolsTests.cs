/*
 * Checks shared engine pieces on their own: HeliBlades rotation, three kinds of singleton and
 * MMStateMachine with its change events. Phase and Humble exist only to give the generic types a
 * concrete argument.
 */
using System.Collections.Generic;
using MoreMountains.InfiniteRunnerEngine;
using MoreMountains.Tools;
using UnityEngine;
using Xunit;

/// <summary>
/// The rotor, the singletons and the state machine.
/// </summary>
public class ToolsTests : GameTest
{
	public enum Phase
	{
		Idle,
		Flying,
		Landing
	}

	/// <summary>
	/// A concrete subclass, so the generic humble singleton can be added as a component.
	/// </summary>
	public class Humble : PersistentHumbleSingleton<Humble>
	{
	}

	[Fact]
	public void HeliBladesSpinAtTheirSpeed()
	{
		HeliBlades blades = new GameObject("Rotor").AddComponent<HeliBlades>();
		Run("frames 30");
		// Compared to two decimals because the angle is built up from float steps.
		Assert.Equal(-500f, blades.transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void TheLastSingletonToWakeWins()
	{
		new GameObject("First").AddComponent<MissionsManager>();
		MissionsManager second = new GameObject("Second").AddComponent<MissionsManager>();
		Assert.Same(second, MissionsManager.Instance);
	}

	[Fact]
	public void APersistentSingletonKeepsTheFirstAcrossScenes()
	{
		SoundManager first = new GameObject("First").AddComponent<SoundManager>();
		SoundManager second = new GameObject("Second").AddComponent<SoundManager>();
		// A persistent singleton destroys the newcomer and keeps the first one through a scene
		// load.
		Assert.True(second == null);
		Run("load Elsewhere");
		Assert.False(first == null);
		Assert.Same(first, PersistentSingleton<SoundManager>.Instance);
	}

	[Fact]
	public void APersistentHumbleSingletonKeepsTheNewest()
	{
		Humble first = new GameObject("First").AddComponent<Humble>();
		Run("frames 1");
		Humble second = new GameObject("Second").AddComponent<Humble>();
		// The humble variant does the reverse: the older instance is destroyed and the newest
		// survives.
		Assert.True(first == null);
		Run("load Elsewhere");
		Assert.Same(second, Humble.Instance);
	}

	[Fact]
	public void StateMachineChangesRemembersNotifiesAndRestores()
	{
		var events = new List<MMStateChangeEvent<Phase>>();
		System.Action<MMStateChangeEvent<Phase>> listener = events.Add;
		MMEventManager.AddListener(listener);
		try
		{
			var machine = new MMStateMachine<Phase>(new GameObject("Craft"), true);
			machine.ChangeState(Phase.Flying);
			// Changing to the current state is ignored and sends no event, so three calls produce
			// two events.
			machine.ChangeState(Phase.Flying);
			machine.ChangeState(Phase.Landing);
			Assert.Equal(Phase.Flying, machine.PreviousState);
			Assert.Equal(2, events.Count);
			Assert.Equal((Phase.Landing, Phase.Flying), (events[1].NewState, events[1].PreviousState));
			machine.RestorePreviousState();
			Assert.Equal(Phase.Flying, machine.CurrentState);
			Assert.Equal(3, events.Count);
			// A machine built with false sends no events.
			new MMStateMachine<Phase>(null, false).ChangeState(Phase.Landing);
			Assert.Equal(3, events.Count);
		}
		finally
		{
			// Removing the listener in finally stops it from collecting other tests' events even
			// when an assertion fails.
			MMEventManager.RemoveListener(listener);
		}
	}
}
