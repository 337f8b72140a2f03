using System;

namespace MoreMountains.Tools
{	
	/// <summary>
	/// The interface every state machine implements
	/// </summary>
	public interface MMIStateMachine
	{
		bool TriggerEvents { get; set; }
	}

	/// <summary>
	/// Event sent whenever the state of the follower changes
	/// </summary>
	public struct MMStateChangeEvent<T> where T : struct, IComparable, IConvertible, IFormattable
    {
		public UnityEngine.GameObject Target;
		/// the state machine class
		public MMStateMachine<T> TargetStateMachine;
		/// the new state the follower is now in
		public T NewState;
		/// the previous state of the follower
		public T PreviousState;
		/// <summary>
		/// Initializes a new instance of the <see cref="MMStateChangeEvent"/> struct.
		/// </summary>
		/// <param name="stateMachine">State machine.</param>
		public MMStateChangeEvent (MMStateMachine<T> stateMachine)
		{
			// The event copies both states at construction time, so listeners see the values as
			// they were when it was raised.
			Target = stateMachine.Target;
			TargetStateMachine = stateMachine;
			NewState = stateMachine.CurrentState;
			PreviousState = stateMachine.PreviousState;
		}
	}

	/// <summary>
	/// A simple state machine, that stores a target, triggers state change events (optional),
	/// and has a previous state memory
	/// </summary>
	public class MMStateMachine<T>  :MMIStateMachine where T : struct, IComparable, IConvertible, IFormattable {
	    /// the gameObject that this State machine belongs to
		public UnityEngine.GameObject Target;

		/// <summary>
        /// Initializes a new instance of the <see cref="MMStateMachine`1"/> class.
        /// </summary>
        /// <param name="target">The gameObject the state machine belongs to.</param>
		public MMStateMachine(UnityEngine.GameObject target, bool triggerEvents)
		{
			Target = target;
			TriggerEvents = triggerEvents;
		}

		/// <summary>
        /// If this is set to true, every state change will trigger an event on the MMEventManager 
        /// </summary>
		public bool TriggerEvents {get; set;}

	    /// The current state of the state machine
		public T CurrentState { get; protected set; }

		/// The previous state of the state machine
		public T PreviousState { get; protected set; }

		/// <summary>
		/// Sets a new state to the Character
		/// </summary>
		/// <param name="newState">New state.</param>
		public virtual void ChangeState(T newState)
		{
			// Setting the state it already holds does nothing: PreviousState is kept and no event
			// is sent.
			if (newState.Equals(CurrentState))
			{
				return;
			}
			PreviousState = CurrentState;
			CurrentState = newState;
			// Events are sent only when TriggerEvents is set, which the constructor assigns.
			if (TriggerEvents)
			{
				MMEventManager.TriggerEvent(new MMStateChangeEvent<T>(this));
			}
		}

		/// <summary>
        /// Restores the previous state.
        /// </summary>
		public virtual void RestorePreviousState()
		{			
			// PreviousState is not updated, so calling this twice in a row leaves both states
			// equal.
			CurrentState = PreviousState;
			if (TriggerEvents)
			{
				MMEventManager.TriggerEvent(new MMStateChangeEvent<T>(this));
			}
		}

	}
}
