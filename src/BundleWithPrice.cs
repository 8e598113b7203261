/*
 * Domain object for a priced bundle: bundle id, name, start and end dates and amount. Public
 * setters go through the base SetField, and the write-only _INIT_ setters use InitField. The copy
 * constructor, CopyTo and DeepCopyTo each run the base step first and then copy all five fields.
 * ToRawImpl and FillFromRawImpl write and read the same five ShortNames keys in the same order.
 * Adding a field means adding it to every one of these methods.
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
  public class BundleWithPrice : BellaDomainBaseObject
  {
    // Init fields
    private int      _bundleId;
    private string   _name = "";
    /// <summary>
    /// Date fields hold DateTime.MinValue until set or read from raw.
    /// </summary>
    private DateTime _startDate;
    private DateTime _endDate;
    private double   _amount ;
    // Init properties
    public int      bundleId  { get => _bundleId;  set => SetField(ref _bundleId , value);}
    public string   name      { get => _name;      set => SetField(ref _name     , value);}
    public DateTime startDate { get => _startDate; set => SetField(ref _startDate, value);}
    public DateTime endDate   { get => _endDate;   set => SetField(ref _endDate  , value);}
    public double   amount    { get => _amount;    set => SetField(ref _amount   , value);}

    public int      _INIT_bundleId { set => InitField(ref _bundleId , value);}
    public string   _INIT_name     { set => InitField(ref _name     , value);}
    public DateTime _INIT_startDate{ set => InitField(ref _startDate, value);}
    public DateTime _INIT_endDate  { set => InitField(ref _endDate  , value);}
    public double   _INIT_amount   { set => InitField(ref _amount   , value);}

  // Creator for empty instance
    public BundleWithPrice() {}
  // Copy constructor
    public BundleWithPrice(BundleWithPrice obj_): base(obj_) {
      // base(obj_) has already copied inherited state before these field copies run.
      _bundleId = obj_._bundleId;
      _name = obj_._name;
      _startDate = obj_._startDate;
      _endDate = obj_._endDate;
      _amount = obj_._amount;
    }
  // Copy this to instance
    protected override void CopyTo(DomainObject copy_) {
      base.CopyTo(copy_);
      // copy_ must be a BundleWithPrice; for any other type the cast throws InvalidCastException.
      var o = (BundleWithPrice)copy_;
      o._bundleId = _bundleId;
      o._name = _name;
      o._startDate = _startDate;
      o._endDate = _endDate;
      o._amount = _amount;
    }
  // Deep copy of this to instance 
    protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context) {
      base.DeepCopyTo(copy_, context);
      var o = (BundleWithPrice)copy_;
      // Every field is a value type or an immutable string, so the deep copy assigns them exactly
      // as CopyTo does.
      o._bundleId = _bundleId;
      o._name = _name;
      o._startDate = _startDate;
      o._endDate = _endDate;
      o._amount = _amount;
    }
  // Writing to raw
    protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue) {
      // Base fields are written first, then the five bundle fields, and the same raw object is
      // returned.
      base.ToRawImpl(raw, savedValue);
      AddField(raw, ShortNames.BundleWithPrice_bundleId, _bundleId);
      AddField(raw, ShortNames.BundleWithPrice_name, _name);
      AddField(raw, ShortNames.BundleWithPrice_startDate, _startDate);
      AddField(raw, ShortNames.BundleWithPrice_endDate, _endDate);
      AddField(raw, ShortNames.BundleWithPrice_amount, _amount);
      return raw;
    }
  // Reading from raw
    protected override void FillFromRawImpl(IRawObject raw) {
      base.FillFromRawImpl(raw);
      // Keys must match those in ToRawImpl so that a value written there is read back into the
      // same field; each out argument overwrites its field.
      GetField(raw, ShortNames.BundleWithPrice_bundleId, out _bundleId);
      GetField(raw, ShortNames.BundleWithPrice_name, out _name);
      GetField(raw, ShortNames.BundleWithPrice_startDate, out _startDate);
      GetField(raw, ShortNames.BundleWithPrice_endDate, out _endDate);
      GetField(raw, ShortNames.BundleWithPrice_amount, out _amount);
    }
    public override DomainType GetDomainType() => DomainType;
    /// <summary>
    /// Shared type descriptor naming the class through CoreUtils.GetDomainTypeName, with a factory
    /// that creates an empty BundleWithPrice.
    /// </summary>
    public static readonly DomainType DomainType = new DomainType(
      typeof(BundleWithPrice), CoreUtils.GetDomainTypeName(typeof(BundleWithPrice)),
      () => new BundleWithPrice(), -2
    );

    /// <summary>
    /// Empty instance created once, on first access to Value.
    /// </summary>
    internal static readonly System.Lazy<BundleWithPrice> _empty_peek_value = new System.Lazy<BundleWithPrice>(() => new BundleWithPrice());
  }
}
