/*
 * Exercises the domain model in process. It reads an invoice back from its raw form, copies set,
 * empty and unset item collections and checks their references, and checks the code and message
 * DomainFault takes from each kind of exception. It also checks that the idle timer unloads the
 * root into the in-memory store. Tests run one at a time, since each new domain replaces the
 * static Domain.Instance.
 */
using System;
using System.Linq;
using System.Threading;
using Bella.Runtime.CoreModel;
using DomainBellaNS;
using DomainError = DomainBellaNS.API.DomainError;
using DomainFault = DomainBellaNS.API.DomainFault;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class DomainTests
	{
		private static Invoice InvoiceWithItems()
		{
			// The invoice amount is the sum of its items, 19.5 + 7.25 = 26.75, and its period runs
			// from the first item's start to the second item's end.
			Invoice invoice = new Invoice { id = 7, name = "1001", startDate = new DateTime(2026, 10, 15), endDate = new DateTime(2026, 12, 9), amount = 26.75 };
			invoice.items.Add(new InvoiceItem { id = 1, name = "Mobile", startDate = new DateTime(2026, 10, 15), endDate = new DateTime(2026, 11, 14), amount = 19.5 });
			invoice.items.Add(new InvoiceItem { id = 2, name = "Roaming", startDate = new DateTime(2026, 11, 10), endDate = new DateTime(2026, 12, 9), amount = 7.25 });
			return invoice;
		}

		/// <summary>
		/// The round-trip format keeps each date's ticks and kind, so two items compare equal here
		/// only if every field survived.
		/// </summary>
		private static string Fields(InvoiceItem i) => $"{i.id} {i.name} {i.startDate:O} {i.endDate:O} {i.amount}";

		[Fact]
		public void InvoiceWithItemsReadsBackWholeFromItsRawForm()
		{
			Invoice invoice = InvoiceWithItems();
			Invoice read = new Invoice();
			read.FillFromRaw(invoice.ToRaw());

			Assert.Equal((invoice.id, invoice.name, invoice.startDate, invoice.endDate, invoice.amount), (read.id, read.name, read.startDate, read.endDate, read.amount));
			Assert.Equal(invoice.items.Select(Fields), read.items.Select(Fields));
		}

		[Fact]
		public void CopyAndRefsFollowOnlyItemsThatAreNotEmpty()
		{
			DomainRefCollection<InvoiceItem> none = DomainRefCollection<InvoiceItem>._empty_peek_value.Value;
			Invoice unset = new Invoice();
			Invoice empty = new Invoice { items = new DomainRefCollection<InvoiceItem>() };
			Invoice full = InvoiceWithItems();

			// Copies of an unset or an empty collection both peek the one shared empty instance,
			// while a full one gets its own collection with equal elements.
			Assert.Same(none, new Invoice(unset).peek_items);
			Assert.Same(none, new Invoice(empty).peek_items);
			Invoice copy = new Invoice(full);
			Assert.NotSame(full.items, copy.items);
			Assert.Equal(full.items, copy.items);

			// Only an item collection that holds items counts as a reference.
			Assert.Empty(unset.GetAllRefs());
			Assert.Empty(empty.GetAllRefs());
			Assert.Single(full.GetAllRefs());
		}

		[Fact]
		public void DomainFaultTakesCodeAndMessageFromTheException()
		{
			DomainFault fromDomain = new DomainFault((Exception)new DomainException(5, "no account"));
			Assert.Equal(((DomainError)5, "no account"), (fromDomain.Code, fromDomain.Message));

			DomainFault detail = new DomainFault(DomainError.DomainError, "from detail");
			DomainFault fromFault = new DomainFault((Exception)new CoreWCF.FaultException<DomainFault>(detail, new CoreWCF.FaultReason("reason")));
			Assert.Equal((DomainError.DomainError, "from detail"), (fromFault.Code, fromFault.Message));

			DomainFault fromOther = new DomainFault(new InvalidOperationException("failed"));
			Assert.Equal((DomainError.DomainError, "failed"), (fromOther.Code, fromOther.Message));
		}

		/// <summary>
		/// Shortens the idle interval to 1.5 s and exposes whether the timer is counting.
		/// </summary>
		private class ProbeDomain : DomainBella
		{
			public ProbeDomain()
			{
				_timer.Interval = 1500;
			}

			public bool TimerRunning => _timer.Enabled;
		}

		[Fact]
		public void IdleTimerUnloadsTheRootAndArchivingStoresBothRoots()
		{
			ProbeDomain domain = new ProbeDomain();
			Assert.False(domain.TimerRunning);
			Assert.NotNull(domain.Objects);
			Assert.True(domain.TimerRunning);

			// A read before the interval ends starts it again, so the root stays loaded.
			Thread.Sleep(900);
			Assert.NotNull(domain.Objects);
			// This is 1.8 s after the first read but only 0.9 s after the second, so nothing has
			// been unloaded yet.
			Thread.Sleep(900);
			Assert.Empty(domain.Store);

			// Polls for up to 5 s until the unload writes the root under its type's database name.
			for (int waited = 0; domain.Store.IsEmpty && waited < 5000; waited += 100)
			{
				Thread.Sleep(100);
			}
			Assert.False(domain.TimerRunning);
			Assert.Equal(new[] { "PersistentObjects" }, domain.Store.Keys);

			// Archiving writes both roots, adding the shared one beside the one already stored.
			domain.ArchivingRun();
			Assert.Equal(new[] { "PersistentObjects", "SharedObjects" }, domain.Store.Keys.OrderBy(k => k));
		}
	}
}
