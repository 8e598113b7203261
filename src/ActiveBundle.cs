/*
 * Domain object for an active bundle that holds an id and a name. Public setters go through the
 * base SetField, and the _INIT_ setters go through InitField. Copying, deep copying and raw
 * storage each handle both fields after the base class handles its own state. Reading from raw
 * uses the same ShortNames keys as writing, so the two lists must change together.
 */
using System;
using System.Collections.Generic;
using Bella.Domain;
using Bella.Domain.Object;
using Bella.Domain.Storage;
using Bella.Domain.Service;
using Bella.Runtime.Common.Model;
using Bella.Runtime.CoreModel;

namespace DomainBellaNS
{
  public class ActiveBundle : BellaDomainBaseObject
  {
    // Init fields
    private int _id;
    private string _name = "";
    // Init properties
    public int    id   { get => _id;   set => SetField(ref _id  , value);}
    public string name { get => _name; set => SetField(ref _name, value);}

    /// <summary>
    /// Write-only setters that go through InitField and not SetField.
    /// </summary>
    public int    _INIT_id   { set => InitField(ref _id  , value);}
    public string _INIT_name { set => InitField(ref _name, value);}

  // Creator for empty instance
    public ActiveBundle() {}
  // Copy constructor
    public ActiveBundle(ActiveBundle obj_): base(obj_) {
      _id = obj_._id;
      _name = obj_._name;
    }
  // Copy this to instance
    protected override void CopyTo(DomainObject copy_) {
      // Base state is copied first. copy_ must be an ActiveBundle, or the cast throws
      // InvalidCastException.
      base.CopyTo(copy_);
      var o = (ActiveBundle)copy_;
      o._id = _id;
      o._name = _name;
    }
  // Deep copy of this to instance 
    protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context) {
      base.DeepCopyTo(copy_, context);
      var o = (ActiveBundle)copy_;
      // Both fields are an int and an immutable string, so the deep copy assigns them the same way
      // CopyTo does.
      o._id = _id;
      o._name = _name;
    }
  // Writing to raw
    protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue) {
      base.ToRawImpl(raw, savedValue);
      AddField(raw, ShortNames.ActiveBundle_id, _id);
      AddField(raw, ShortNames.ActiveBundle_name, _name);
      return raw;
    }
  // Reading from raw
    protected override void FillFromRawImpl(IRawObject raw) {
      base.FillFromRawImpl(raw);
      // Keys must match those used in ToRawImpl for values to round-trip; each out argument
      // assigns its field.
      GetField(raw, ShortNames.ActiveBundle_id, out _id);
      GetField(raw, ShortNames.ActiveBundle_name, out _name);
    }
    public override DomainType GetDomainType() => DomainType;
    /// <summary>
    /// Shared type descriptor with the class, its name from CoreUtils.GetDomainTypeName, and a
    /// factory that makes an empty instance; GetDomainType returns this one instance.
    /// </summary>
    public static readonly DomainType DomainType = new DomainType(
      typeof(ActiveBundle), CoreUtils.GetDomainTypeName(typeof(ActiveBundle)),
      () => new ActiveBundle(), -2
    );

    /// <summary>
    /// Empty instance built on first access to Value and shared afterwards.
    /// </summary>
    internal static readonly System.Lazy<ActiveBundle> _empty_peek_value = new System.Lazy<ActiveBundle>(() => new ActiveBundle());
  }
}
