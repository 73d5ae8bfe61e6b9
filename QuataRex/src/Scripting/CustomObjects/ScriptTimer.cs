/*
 * Calls back a script function on a timer. Start creates the HCSafeTimer with the same due time
 * and period, and each tick passes Function to TickEvent. A one-shot timer disposes itself on its
 * first tick.
 */
using QuataRex.Scripting.Objects;
using SolbeRia;

namespace QuataRex.Scripting.CustomObjects
{
	internal class ScriptTimer
	{
		HCSafeTimer MyTime;
		
		int Milliseconds;
		FunctionObject Function;
		bool Repeat;
		VObject TickEvent;

		public ScriptTimer(int NewMilliseconds, FunctionObject NewFunction, bool NewRepeat, VObject NewTickEvent)
		{
			Milliseconds = NewMilliseconds;
			Function = NewFunction;
			Repeat = NewRepeat;
			TickEvent = NewTickEvent;
		}

		public void Start()
		{
			MyTime = new HCSafeTimer(new VObject(OnTick), Milliseconds, Milliseconds);
		}

		void OnTick(object State)
		{
			// A one-shot timer is disposed before the callback runs, so TickEvent fires once, and
			// a later Stop finds null and does nothing.
			if ((Repeat == false) && (MyTime != null))
			{
				MyTime.Dispose();
				MyTime = null;
			}

			if (TickEvent != null)
				TickEvent(Function);
		}

		public void Stop()
		{
			if (MyTime != null)
			{
				MyTime.Dispose();
				MyTime = null;
			}
		}
	}
}
