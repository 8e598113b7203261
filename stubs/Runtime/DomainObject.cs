// Stand-in for the runtime's domain object model (Bella.Domain, Bella.Domain.Object,
// Bella.Domain.Storage): type descriptors, the field helpers the generated classes call, and the
// raw name-to-value form that objects are written to and read from.
using System;
using System.Collections.Generic;
using System.Linq;
using Bella.Runtime.CoreModel;

namespace Bella.Domain
{
	public class DomainType
	{
		public DomainType(Type type, string name, Func<Bella.Domain.Object.DomainObject> factory, int number)
		{
			Type = type;
			Name = name;
			Factory = factory;
			Number = number;
		}

		public Type Type { get; }
		public string Name { get; }
		public Func<Bella.Domain.Object.DomainObject> Factory { get; }
		public int Number { get; }
		public int Index { get; private set; }
		public int DbTypeId { get; private set; }
		public string DbName { get; private set; }

		public DomainType SetIndex(int index)
		{
			Index = index;
			return this;
		}

		public DomainType SetDbTypeId(int dbTypeId)
		{
			DbTypeId = dbTypeId;
			return this;
		}

		public DomainType SetDbName(string dbName)
		{
			DbName = dbName;
			return this;
		}
	}
}

namespace Bella.Domain.Storage
{
	/// <summary>
	/// Raw form of a domain object: its fields by short name.
	/// </summary>
	public interface IRawObject : IDictionary<string, object>
	{
	}

	public class RawObject : Dictionary<string, object>, IRawObject
	{
	}
}

namespace Bella.Domain.Object
{
	using Bella.Domain.Storage;

	public interface IDomainObject
	{
		DomainType GetDomainType();
	}

	public interface IDeepCopyContext
	{
	}

	public abstract class DomainObject : IDomainObject
	{
		public abstract DomainType GetDomainType();

		protected virtual void CopyTo(DomainObject copy_)
		{
		}

		protected virtual void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
		}

		protected virtual IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			return raw;
		}

		protected virtual void FillFromRawImpl(IRawObject raw)
		{
		}

		public virtual IEnumerable<IRef> GetAllRefs() => Enumerable.Empty<IRef>();

		public virtual IEnumerable<IRef> GetSavedRefs() => Enumerable.Empty<IRef>();

		public IRawObject ToRaw() => ToRawImpl(new RawObject(), null);

		public void FillFromRaw(IRawObject raw) => FillFromRawImpl(raw);

		internal DomainObject DeepCopy(IDeepCopyContext context)
		{
			DomainObject copy = GetDomainType().Factory();
			DeepCopyTo(copy, context);
			return copy;
		}

		protected void SetField<T>(ref T field, T value) => field = value;

		protected void SetField<T>(ref Ref<T> field, T value) where T : DomainObject => field = value == null ? null : new Ref<T>(value);

		protected void InitField<T>(ref T field, T value) => field = value;

		protected void InitField<T>(ref Ref<T> field, T value) where T : DomainObject => SetField(ref field, value);

		/// <summary>
		/// Returns the referenced value, first setting the field to a new one when it is unset.
		/// </summary>
		protected T TryGetValue<T>(ref Ref<T> field, Func<T> create) where T : DomainObject
		{
			if (field?.Value == null)
				field = new Ref<T>(create());
			return field.Value;
		}

		protected T TryPeekValue<T>(ref Ref<T> field, Func<T> empty) where T : DomainObject => field?.Value ?? empty();

		protected void AddField<T>(IRawObject raw, string name, T value) => raw[name] = value;

		/// <summary>
		/// A reference is written as the raw form of the object it holds.
		/// </summary>
		protected void AddField<T>(IRawObject raw, string name, Ref<T> value) where T : DomainObject => raw[name] = value?.Value?.ToRaw();

		protected void GetField<T>(IRawObject raw, string name, out T value) => value = raw.TryGetValue(name, out object stored) ? (T)stored : default;

		protected void GetField<T>(IRawObject raw, string name, out Ref<T> value) where T : DomainObject, new()
		{
			value = raw.TryGetValue(name, out object stored) && stored is IRawObject storedRaw ? new Ref<T>(FromRaw<T>(storedRaw)) : null;
		}

		/// <summary>
		/// A new T filled from its raw form; no raw form gives null.
		/// </summary>
		internal static T FromRaw<T>(IRawObject raw) where T : DomainObject, new()
		{
			if (raw == null)
				return null;
			T obj = new T();
			obj.FillFromRaw(raw);
			return obj;
		}
	}

	public abstract class DomainScalarObject : DomainObject
	{
	}
}
