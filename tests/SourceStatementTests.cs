/*
 * Runs every registered entity and pre-check of one system on the fixture's sample database and
 * requires the failures to be exactly the system's listed exceptions. Failures are collected by
 * name instead of stopping the test, so one run reports every broken statement at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>Every entity and pre-check statement of each system runs on its sample database.</summary>
	[Collection("Host")]
	public class SourceStatementTests : IClassFixture<SourceFixture>
	{
		/// <summary>The statements the README names as beyond the stand-ins, by class.</summary>
		private static readonly Dictionary<sedfSystemType, string[]> Beyond = new Dictionary<sedfSystemType, string[]>
		{
			// OUTER/CROSS APPLY; DECLARE/EXEC batches (one with FOR XML PATH).
			{ sedfSystemType.Atlantis, new[] { "Atlantis.sedfCustStockTaking", "Atlantis.sedfSuppStockTaking", "Atlantis.sedfItemLotNumStockTaking",
				"Atlantis.sedfItemSerialNumStockTaking", "Atlantis.sedfItemSzClrStockTaking", "Atlantis.sedfItemSizes", "Atlantis.sedfDocColorSizeAnalysis" } },
			// The ERP database's own function dbo.I_MmCost$GetItemPrice.
			{ sedfSystemType.Business, new[] { "Business.sedfItemEntries" } },
			{ sedfSystemType.WinEra, new string[0] },
			{ sedfSystemType.Control, new string[0] },
			{ sedfSystemType.Capital, new string[0] },
		};

		private readonly SourceFixture f;

		public SourceStatementTests(SourceFixture f)
		{
			this.f = f;
		}

		[Theory]
		[InlineData(sedfSystemType.Atlantis)]
		[InlineData(sedfSystemType.Business)]
		[InlineData(sedfSystemType.WinEra)]
		[InlineData(sedfSystemType.Control)]
		[InlineData(sedfSystemType.Capital)]
		public void EveryStatementRunsButThoseBeyondTheStandIns(sedfSystemType system)
		{
			var setup = f.Setup(system);
			var failed = new SortedDictionary<string, string>();
			// Entities are asked for their schema and then their rows; pre-checks run
			// AutoPerformCheck.
			foreach (var entity in f.Entities<sedfMigrationItemAttribute>(setup))
				Run(failed, entity.Key, () => { entity.Value.GetQuerySchema(); entity.Value.GetResultSet(); });
			foreach (var check in f.Entities<sedfMigrationCheckItemAttribute>(setup))
				Run(failed, check.Key, () => check.Value.AutoPerformCheck());

			// An unexpected failure and a listed statement that now runs both break the equality;
			// the message lists each failure with its error.
			Assert.True(failed.Keys.SequenceEqual(Beyond[system].OrderBy(n => n, StringComparer.Ordinal)),
				string.Join("\n", failed.Select(p => p.Key + ": " + p.Value)));
		}

		private static void Run(SortedDictionary<string, string> failed, string name, Action statement)
		{
			try
			{
				statement();
			}
			catch (Exception e)
			{
				// GetBaseException reaches the innermost error, and only its first line is kept so
				// the report stays short.
				failed[name] = e.GetBaseException().Message.Split('\n')[0];
			}
		}
	}
}
