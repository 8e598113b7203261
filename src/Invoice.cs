/*
 * Defines the invoice domain object, which holds an id, name, period, total amount and a
 * referenced collection of invoice items. Scalar fields are copied directly. The items collection
 * sits behind a Ref: it is created on demand, cloned or deep-copied with the object, and reported
 * to the runtime through GetAllRefs and GetSavedRefs. ToRawImpl and FillFromRawImpl write and read
 * every field under the Invoice keys from ShortNames. Adding a field therefore means changing both
 * of them, the two copy methods and the copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bella.Domain;
using Bella.Domain.Object;
using Bella.Domain.Storage;
using Bella.Runtime.CoreModel;
using Bella.Runtime.Common.Model;

namespace DomainBellaNS
{
	public class Invoice : BellaDomainBaseObject
	{
		public static readonly DomainType DomainType;
		internal static readonly Lazy<Invoice> _empty_peek_value;

		public int id
		{
			get => _id;
			set => SetField(ref _id, value);
		}
		private int _id;

		public string name
		{
			get => _name;
			set => SetField(ref _name, value);
		}
		private string _name = "";

		public DateTime startDate
		{
			get => _startDate;
			set => SetField(ref _startDate, value);
		}
		private DateTime _startDate;

		public DateTime endDate
		{
			get => _endDate;
			set => SetField(ref _endDate, value);
		}
		private DateTime _endDate;

		public double amount
		{
			get => _amount;
			set => SetField(ref _amount, value);
		}
		private double _amount;

		public DomainRefCollection<InvoiceItem> items
		{
			// The getter passes TryGetValue a factory that makes an empty collection, for use when
			// no collection is held.
			get => TryGetValue<DomainRefCollection<InvoiceItem>>(ref _items, () => new DomainRefCollection<InvoiceItem>());
			set => SetField(ref _items, value);
		}
		private Ref<DomainRefCollection<InvoiceItem>> _items;

		public int _INIT_id
		{
			set => InitField(ref _id, value);
		}
		public string _INIT_name
		{
			set => InitField(ref _name, value);
		}
		public DateTime _INIT_startDate
		{
			set => InitField(ref _startDate, value);
		}
		public DateTime _INIT_endDate
		{
			set => InitField(ref _endDate, value);
		}
		public double _INIT_amount
		{
			set => InitField(ref _amount, value);
		}
		public DomainRefCollection<InvoiceItem> _INIT_items
		{
			set => InitField(ref _items, value);
		}

		/// <summary>
		/// Unlike items, the peek falls back to the lazily built shared empty collection rather
		/// than making a new one.
		/// </summary>
		public DomainRefCollection<InvoiceItem> peek_items => TryPeekValue<DomainRefCollection<InvoiceItem>>(ref _items, () => DomainRefCollection<InvoiceItem>._empty_peek_value.Value);

		public override DomainType GetDomainType() => DomainType;

		public Invoice()
		{
		}

		public Invoice(Invoice obj_) : base(obj_)
		{
			_id = obj_._id;
			_name = obj_._name;
			_startDate = obj_._startDate;
			_endDate = obj_._endDate;
			_amount = obj_._amount;
			// A null or empty source leaves the copy with no Ref; otherwise the copy gets a new
			// collection object built from obj_.items, read through the getter.
			_items = obj_._items.IsNullOrEmpty() ? null : new Ref<DomainRefCollection<InvoiceItem>>(new DomainRefCollection<InvoiceItem>(obj_.items));
		}

		protected override void CopyTo(DomainObject copy_)
		{
			base.CopyTo(copy_);
			Invoice __copy__ = (Invoice)copy_;

			__copy__._id = _id;
			__copy__._name = _name;
			__copy__._startDate = _startDate;
			__copy__._endDate = _endDate;
			__copy__._amount = _amount;
			// The shallow copy takes the items Ref through TryCloneRef, while DeepCopyTo uses
			// TryDeepCopyRef with the shared context.
			__copy__._items = _items.TryCloneRef();
		}

		protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
			base.DeepCopyTo(copy_, context);
			Invoice __copy__ = (Invoice)copy_;

			__copy__._id = _id;
			__copy__._name = _name;
			__copy__._startDate = _startDate;
			__copy__._endDate = _endDate;
			__copy__._amount = _amount;
			__copy__._items = _items.TryDeepCopyRef(context);
		}

		public override IEnumerable<IRef> GetAllRefs() => base.GetAllRefs().Concat(GetThisRefs());

		private IEnumerable<IRef> GetThisRefs()
		{
			// A null or empty items Ref is not reported, so an invoice without items yields only
			// the base refs; GetThisSavedRefs applies the same test.
			if (!_items.IsNullOrEmpty())
				yield return _items;
		}

		public override IEnumerable<IRef> GetSavedRefs() => base.GetSavedRefs().Concat(GetThisSavedRefs());

		private IEnumerable<IRef> GetThisSavedRefs()
		{
			if (!_items.IsNullOrEmpty())
				yield return _items;
		}

		protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			base.ToRawImpl(raw, savedValue);

			AddField(raw, ShortNames.Invoice_id, _id);
			AddField(raw, ShortNames.Invoice_name, _name);
			AddField(raw, ShortNames.Invoice_startDate, _startDate);
			AddField(raw, ShortNames.Invoice_endDate, _endDate);
			AddField(raw, ShortNames.Invoice_amount, _amount);
			AddField(raw, ShortNames.Invoice_items, _items);
			return raw;
		}

		protected override void FillFromRawImpl(IRawObject raw)
		{
			base.FillFromRawImpl(raw);

			GetField(raw, ShortNames.Invoice_id, out _id);
			GetField(raw, ShortNames.Invoice_name, out _name);
			GetField(raw, ShortNames.Invoice_startDate, out _startDate);
			GetField(raw, ShortNames.Invoice_endDate, out _endDate);
			GetField(raw, ShortNames.Invoice_amount, out _amount);
			// Fields are read back under the same keys that ToRawImpl writes, including the items
			// Ref.
			GetField(raw, ShortNames.Invoice_items, out _items);
		}

		static Invoice()
		{
			// Registers a factory that builds a blank Invoice, and ShortNames.Types then sets its
			// index, type id and name.
			DomainType = new DomainType(typeof(Invoice), CoreUtils.GetDomainTypeName(typeof(Invoice)), () => new Invoice(), -2);

			_empty_peek_value = new Lazy<Invoice>(() => new Invoice());
		}
	}
}
