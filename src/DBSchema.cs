/*
 * Holds three text settings (provider, connection string, current schema) as a domain object that
 * the runtime can copy and convert to and from a raw field set. The public setters go through
 * SetField and the write-only _INIT_ setters go through InitField, but both write the same backing
 * fields. ToRawImpl and FillFromRawImpl pair each field with its ShortNames key, so a new field
 * must be added to both. The static constructor builds the DomainType that ShortNames.Types later
 * registers.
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
	public class DBSchema : BellaDomainBaseObject
	{
		public static readonly DomainType DomainType;
		internal static readonly Lazy<DBSchema> _empty_peek_value;

		public string provider
		{
			get => _provider;
			set => SetField(ref _provider, value);
		}
		/// <summary>
		/// Each backing field starts as an empty string rather than null.
		/// </summary>
		private string _provider = "";

		public string connectionString
		{
			get => _connectionString;
			set => SetField(ref _connectionString, value);
		}
		private string _connectionString = "";

		public string currentSchema
		{
			get => _currentSchema;
			set => SetField(ref _currentSchema, value);
		}
		private string _currentSchema = "";

		/// <summary>
		/// The write-only setters assign the same backing fields as the public properties, but
		/// through InitField instead of SetField.
		/// </summary>
		public string _INIT_provider
		{
			set => InitField(ref _provider, value);
		}
		public string _INIT_connectionString
		{
			set => InitField(ref _connectionString, value);
		}
		public string _INIT_currentSchema
		{
			set => InitField(ref _currentSchema, value);
		}

		public override DomainType GetDomainType() => DomainType;

		public DBSchema()
		{
		}

		public DBSchema(DBSchema obj_) : base(obj_)
		{
			_provider = obj_._provider;
			_connectionString = obj_._connectionString;
			_currentSchema = obj_._currentSchema;
		}

		protected override void CopyTo(DomainObject copy_)
		{
			base.CopyTo(copy_);
			DBSchema __copy__ = (DBSchema)copy_;

			__copy__._provider = _provider;
			__copy__._connectionString = _connectionString;
			__copy__._currentSchema = _currentSchema;
		}

		/// <summary>
		/// All three fields are strings, so the deep copy assigns exactly what CopyTo assigns, and
		/// the context only goes to the base.
		/// </summary>
		protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context)
		{
			base.DeepCopyTo(copy_, context);
			DBSchema __copy__ = (DBSchema)copy_;

			__copy__._provider = _provider;
			__copy__._connectionString = _connectionString;
			__copy__._currentSchema = _currentSchema;
		}

		protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue)
		{
			base.ToRawImpl(raw, savedValue);

			AddField(raw, ShortNames.DBSchema_provider, _provider);
			AddField(raw, ShortNames.DBSchema_connectionString, _connectionString);
			AddField(raw, ShortNames.DBSchema_currentSchema, _currentSchema);
			return raw;
		}

		protected override void FillFromRawImpl(IRawObject raw)
		{
			base.FillFromRawImpl(raw);

			GetField(raw, ShortNames.DBSchema_provider, out _provider);
			GetField(raw, ShortNames.DBSchema_connectionString, out _connectionString);
			GetField(raw, ShortNames.DBSchema_currentSchema, out _currentSchema);
		}

		static DBSchema()
		{
			// Registers a factory that builds a blank DBSchema, and ShortNames.Types then sets its
			// index, type id and name.
			DomainType = new DomainType(typeof(DBSchema), CoreUtils.GetDomainTypeName(typeof(DBSchema)), () => new DBSchema(), -2);

			// Lazy builds the shared blank instance only on the first read of Value.
			_empty_peek_value = new Lazy<DBSchema>(() => new DBSchema());
		}
	}
}
