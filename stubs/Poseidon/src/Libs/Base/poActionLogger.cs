// Stands in for Poseidon's poActionLogger: the messages (info, warnings, errors) of an operation,
// merged across calls and shown to the user.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Poseidon.Libs.Base
{
	public enum poActionLoggerItemKind
	{
		Info,
		Warning,
		Error,
		Fail,
		Critical,
		Unexecutable
	}

	[Serializable]
	public class poActionLoggerItem
	{
		public poActionLoggerItemKind Kind { get; set; }
		public string Message { get; set; }
		/// <summary>What the message is about (e.g. the entity's description).</summary>
		public string Singature { get; set; }

		public bool IsError => Kind != poActionLoggerItemKind.Info && Kind != poActionLoggerItemKind.Warning;
	}

	[Serializable]
	public class poActionLogger
	{
		public List<poActionLoggerItem> Items { get; } = new List<poActionLoggerItem>();

		public int Count => Items.Count;

		public void Add(poActionLoggerItem item)
		{
			Items.Add(item);
		}

		public void AddInfo(string message)
		{
			Add(new poActionLoggerItem { Kind = poActionLoggerItemKind.Info, Message = message });
		}

		public void AddWarning(string message, string signature = null)
		{
			Add(new poActionLoggerItem { Kind = poActionLoggerItemKind.Warning, Message = message, Singature = signature });
		}

		public void AddError(string message, string signature = null)
		{
			Add(new poActionLoggerItem { Kind = poActionLoggerItemKind.Error, Message = message, Singature = signature });
		}

		public void Merge(poActionLogger logger)
		{
			if (logger != null && logger != this)
				Items.AddRange(logger.Items);
		}

		public void Merge(Exception ex)
		{
			Merge(CreateFromException(ex));
		}

		public bool HasErrors()
		{
			return Items.Any(i => i.IsError);
		}

		/// <summary>Throws when the logger holds errors, with their messages.</summary>
		public void Validate()
		{
			if (HasErrors())
				throw new InvalidOperationException(GetMessagesDescriptions());
		}

		public string GetMessagesDescriptions()
		{
			return string.Join(Environment.NewLine, Items.Select(i => i.Message));
		}

		public static poActionLogger CreateFromException(Exception ex)
		{
			var logger = new poActionLogger();
			for (Exception e = ex; e != null; e = e.InnerException)
				logger.AddError(e.Message);
			return logger;
		}

		public static poActionLogger GetFromException(Exception ex)
		{
			return CreateFromException(ex);
		}
	}
}
