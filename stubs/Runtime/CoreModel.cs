// Stand-in for the runtime's core model (Bella.Runtime.CoreModel): the running Domain with its
// in-memory store and per-thread transactions, references, collections and their helpers.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Bella.Domain.Object;
using Bella.Domain.Storage;
using Bella.Runtime.Common;
using Bella.Runtime.Common.Model;
using Bella.Runtime.Scheduler;
using DomainType = Bella.Domain.DomainType;

namespace Bella.Runtime.CoreModel
{
	public abstract class Domain
	{
		public static Domain Instance { get; private set; }

		/// <summary>
		/// Idle timer; the domain subclass decides what an elapsed period unloads.
		/// </summary>
		protected readonly System.Timers.Timer _timer = new System.Timers.Timer(TimeSpan.FromMinutes(5));

		protected ScheduleManager _scheduleManager;

		private readonly ThreadLocal<TransactionDescription> _transaction = new ThreadLocal<TransactionDescription>(true);

		protected Domain(DomainType[] types)
		{
			Instance = this;
		}

		/// <summary>
		/// Stands in for the runtime's database: the raw form of each root written by Unload or
		/// ArchivingRun, by the root type's database name.
		/// </summary>
		public ConcurrentDictionary<string, IRawObject> Store { get; } = new ConcurrentDictionary<string, IRawObject>();

		/// <summary>
		/// The transactions begun and not yet committed or rolled back, on every thread.
		/// </summary>
		public IEnumerable<TransactionDescription> OpenTransactions => _transaction.Values.Where(t => t != null);

		public abstract void OnFirstLoad();

		/// <summary>
		/// Nothing is stored before the domain starts, so every root is new and gets OnFirstLoad.
		/// </summary>
		protected T InitializeRoot<T>(T root) where T : DomainObject
		{
			OnFirstLoad();
			return root;
		}

		protected void ArchivingRun(DomainObject root) => Store[root.GetDomainType().DbName] = root.ToRaw();

		/// <summary>
		/// Writes the root to the store; in memory there is nothing further to release.
		/// </summary>
		protected void Unload(DomainObject root) => ArchivingRun(root);

		public void BeginTransaction(TransactionDescription description) => _transaction.Value = description;

		public void CommitTransaction() => _transaction.Value = null;

		public void RollbackTransaction() => _transaction.Value = null;
	}

	public class DomainException : Exception
	{
		public DomainException(int code, string message) : base(message)
		{
			Code = code;
		}

		public int Code { get; }
	}

	public struct ValueHolder<T>
	{
		private T _value;

		public bool HasValue { get; private set; }

		public T Value
		{
			get => _value;
			set
			{
				_value = value;
				HasValue = true;
			}
		}
	}

	public interface IRef
	{
	}

	public class Ref<T> : IRef where T : class
	{
		public Ref(T value)
		{
			Value = value;
		}

		public T Value { get; }
	}

	/// <summary>
	/// Ordered collection that is a domain object itself; its raw form holds its elements.
	/// </summary>
	public abstract class DomainCollection<T> : DomainObject, IEnumerable<T>
	{
		private const string ValuesField = "values";

		private readonly List<T> _values = new List<T>();

		protected DomainCollection(IEnumerable<T> source)
		{
			if (source != null)
				_values.AddRange(source);
		}

		public void Add(T value) => _values.Add(value);

		public IEnumerator<T> GetEnumerator() => _values.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		protected virtual object ValueToRaw(T value) => value;

		protected virtual T ValueFromRaw(object raw) => (T)raw;

		protected virtual T DeepCopyValue(T value, IDeepCopyContext context) => value;

		protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
			base.DeepCopyTo(copy_, context);
			DomainCollection<T> __copy__ = (DomainCollection<T>)copy_;
			__copy__._values.AddRange(_values.Select(v => DeepCopyValue(v, context)));
		}

		protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			base.ToRawImpl(raw, savedValue);
			AddField(raw, ValuesField, _values.Select(ValueToRaw).ToList());
			return raw;
		}

		protected override void FillFromRawImpl(IRawObject raw)
		{
			base.FillFromRawImpl(raw);
			GetField(raw, ValuesField, out List<object> values);
			_values.AddRange(values.Select(ValueFromRaw));
		}
	}

	public class DomainRefCollection<T> : DomainCollection<T> where T : DomainObject, new()
	{
		public static readonly DomainType DomainType = new DomainType(typeof(DomainRefCollection<T>), CoreUtils.GetDomainTypeName(typeof(DomainRefCollection<T>)), () => new DomainRefCollection<T>(), -2);

		public static readonly Lazy<DomainRefCollection<T>> _empty_peek_value = new Lazy<DomainRefCollection<T>>(() => new DomainRefCollection<T>());

		public DomainRefCollection() : base(null)
		{
		}

		public DomainRefCollection(IEnumerable<T> source) : base(source)
		{
		}

		public override DomainType GetDomainType() => DomainType;

		protected override object ValueToRaw(T value) => value?.ToRaw();

		protected override T ValueFromRaw(object raw) => FromRaw<T>((IRawObject)raw);

		protected override T DeepCopyValue(T value, IDeepCopyContext context) => (T)value?.DeepCopy(context);
	}

	public class DomainValueCollection<T> : DomainCollection<T>
	{
		public static readonly DomainType DomainType = new DomainType(typeof(DomainValueCollection<T>), CoreUtils.GetDomainTypeName(typeof(DomainValueCollection<T>)), () => new DomainValueCollection<T>(), -2);

		public DomainValueCollection() : base(null)
		{
		}

		public DomainValueCollection(IEnumerable<T> source) : base(source)
		{
		}

		public override DomainType GetDomainType() => DomainType;
	}

	public static class DomainObjectExt
	{
		/// <summary>
		/// True for an unset reference and for a reference to an empty collection.
		/// </summary>
		public static bool IsNullOrEmpty<T>(this Ref<T> value) where T : class => value?.Value == null || (value.Value is IEnumerable values && !values.GetEnumerator().MoveNext());

		public static Ref<T> TryCloneRef<T>(this Ref<T> value) where T : class => value == null ? null : new Ref<T>(value.Value);

		public static Ref<T> TryDeepCopyRef<T>(this Ref<T> value, IDeepCopyContext context) where T : DomainObject => value == null ? null : new Ref<T>((T)value.Value?.DeepCopy(context));

		public static TCollection ToDomainCollection<TCollection, T>(this IEnumerable<T> source, Func<IEnumerable<T>, TCollection> create) => create(source);

		public static T[] ToWsObject<T>(this DomainValueCollection<T> source) => source.ToArray();
	}
}
