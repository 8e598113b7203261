/*
 * Declares the base class shared by this domain's objects, and the two root objects,
 * PersistentObjects and SharedObjects, that DomainBella builds in its constructor. Neither root
 * has fields of its own. Their copy and raw-conversion overrides only delegate to the base, and
 * their _Initialize_ bodies are empty. Each static constructor builds the DomainType that
 * ShortNames.Types registers with a fixed type id.
 */
using System;
using System.Collections.Generic;
using Bella.Domain;
using Bella.Domain.Object;
using Bella.Domain.Storage;
using Bella.Runtime.CoreModel;
using Bella.Runtime.Common.Model;

namespace DomainBellaNS
{
	public abstract class BellaDomainBaseObject : DomainScalarObject
	{
		/// <summary>
		/// Gives every derived object static access to the running domain through
		/// DomainBella.Instance.
		/// </summary>
		public static DomainBella Domain => DomainBella.Instance;

		/// <summary>
		/// The base copy constructor copies nothing itself, so each subclass copies its own fields
		/// after calling it.
		/// </summary>
		protected BellaDomainBaseObject(BellaDomainBaseObject obj_)
		{
		}

		protected BellaDomainBaseObject()
		{
		}
	}

	public class PersistentObjects : BellaDomainBaseObject
	{
		public static readonly DomainType DomainType;
		internal static readonly Lazy<PersistentObjects> _empty_peek_value;

		public override DomainType GetDomainType() => DomainType;

		public PersistentObjects()
		{
			// Only the default constructor runs _Initialize_; the copy constructor skips it.
			_Initialize_();
		}

		public PersistentObjects(PersistentObjects obj_) : base(obj_)
		{
		}

		protected override void CopyTo(DomainObject copy_)
		{
			base.CopyTo(copy_);
		}

		protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
			base.DeepCopyTo(copy_, context);
		}

		protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			base.ToRawImpl(raw, savedValue);

			// With no fields of its own, the raw form holds only what the base writes.
			return raw;
		}

		protected override void FillFromRawImpl(IRawObject raw)
		{
			base.FillFromRawImpl(raw);
		}

		private void _Initialize_()
		{


		}

		static PersistentObjects()
		{
			// The factory uses the default constructor, so objects it creates have run
			// _Initialize_.
			DomainType = new DomainType(typeof(PersistentObjects), CoreUtils.GetDomainTypeName(typeof(PersistentObjects)), () => new PersistentObjects(), -2);

			_empty_peek_value = new Lazy<PersistentObjects>(() => new PersistentObjects());
		}
	}

	public class SharedObjects : BellaDomainBaseObject
	{
		public static readonly DomainType DomainType;
		internal static readonly Lazy<SharedObjects> _empty_peek_value;

		public override DomainType GetDomainType() => DomainType;

		public SharedObjects()
		{
			// As with PersistentObjects, only the default constructor runs _Initialize_.
			_Initialize_();
		}

		public SharedObjects(SharedObjects obj_) : base(obj_)
		{
		}

		protected override void CopyTo(DomainObject copy_)
		{
			base.CopyTo(copy_);
		}

		protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
			base.DeepCopyTo(copy_, context);
		}

		protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			base.ToRawImpl(raw, savedValue);

			return raw;
		}

		protected override void FillFromRawImpl(IRawObject raw)
		{
			base.FillFromRawImpl(raw);
		}

		private void _Initialize_()
		{


		}

		static SharedObjects()
		{
			DomainType = new DomainType(typeof(SharedObjects), CoreUtils.GetDomainTypeName(typeof(SharedObjects)), () => new SharedObjects(), -2);

			_empty_peek_value = new Lazy<SharedObjects>(() => new SharedObjects());
		}
	}
}
