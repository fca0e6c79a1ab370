// Stands in for Poseidon's poDbCommandArgs: the named parameters of a command.
using System.Collections.Generic;
using Reeb.SqlOM;

namespace Poseidon.Libs.Base.SqlOM
{
	public partial class poDbCommandArgs : Dictionary<string, object>
	{
		public void AddRange(poDbCommandArgs args)
		{
			foreach (var arg in args)
				this[arg.Key] = arg.Value;
		}

		/// <summary>Keeps value under the next free name (@p0, @p1, …) and returns that name.</summary>
		public string AddValue(object value)
		{
			string name = "@p" + Count;
			Add(name, value);
			return name;
		}

		/// <summary>Keeps value under the next free name and returns that parameter for a SqlOM query.</summary>
		public SqlExpression AddParameter(object value)
		{
			return SqlExpression.Parameter(AddValue(value));
		}
	}
}
