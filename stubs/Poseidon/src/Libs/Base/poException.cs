// Stands in for Poseidon's poException: an error of the framework with its kind, whose message
// the host shows to the user.
using System;

namespace Poseidon.Libs.Base
{
	public enum poExceptionType
	{
		Undefined
	}

	public class poException : Exception
	{
		public poExceptionType Type { get; }

		public poException(poExceptionType type, string message) : base(message)
		{
			Type = type;
		}
	}
}
