using System;

namespace SolbeRia
{
	/// <summary>
	/// An error meant for the user only: callers show its message and do not report it as a fault.
	/// </summary>
	public class HiddenException : Exception
	{
		public HiddenException(string Message) : base(Message) { }
	}
}
