/*
 * Domain form of an invoice line with id, name, date range and amount. Public setters go through
 * the base SetField, and the write-only _INIT_ setters go through InitField. The copy constructor,
 * CopyTo and DeepCopyTo copy all five fields after the base step. ToRawImpl and FillFromRawImpl
 * map the same fields to InvoiceItem_ keys in ShortNames, so a new field has to be added to each
 * of these together.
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
  public class InvoiceItem : BellaDomainBaseObject
  {
    // Init fields
    private int      _id;
    private string   _name = "";
    /// <summary>
    /// Dates start at DateTime.MinValue, and id and amount start at zero, until set or read from
    /// raw.
    /// </summary>
    private DateTime _startDate;
    private DateTime _endDate;
    private double   _amount ;
    // Init properties
    public int      id        { get => _id;   set => SetField(ref _id     , value);}
    public string   name      { get => _name; set => SetField(ref _name   , value);}
    public DateTime startDate { get => _startDate; set => SetField(ref _startDate, value);}
    public DateTime endDate   { get => _endDate; set => SetField(ref _endDate, value);}
    public double   amount    { get => _amount; set => SetField(ref _amount, value);}

    public int      _INIT_id      { set => InitField(ref _id     , value);}
    public string   _INIT_name    { set => InitField(ref _name   , value);}
    public DateTime _INIT_startDate { set => InitField(ref _startDate, value);}
    public DateTime _INIT_endDate { set => InitField(ref _endDate, value);}
    public double   _INIT_amount  { set => InitField(ref _amount, value);}

  // Creator for empty instance
    public InvoiceItem() {}
  // Copy constructor
    public InvoiceItem(InvoiceItem obj_): base(obj_) {
      // Runs after base(obj_) copies inherited state, so the new item matches the source field for
      // field.
      _id = obj_._id;
      _name = obj_._name;
      _startDate = obj_._startDate;
      _endDate = obj_._endDate;
      _amount = obj_._amount;
    }
  // Copy this to instance
    protected override void CopyTo(DomainObject copy_) {
      base.CopyTo(copy_);
      // copy_ must be an InvoiceItem; any other type makes the cast throw InvalidCastException.
      var o = (InvoiceItem)copy_;
      o._id = _id;
      o._name = _name;
      o._startDate = _startDate;
      o._endDate = _endDate;
      o._amount = _amount;
    }
  // Deep copy of this to instance 
    protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context) {
      base.DeepCopyTo(copy_, context);
      // All five fields are value types or an immutable string, so the deep copy uses the same
      // assignments as CopyTo.
      var o = (InvoiceItem)copy_;
      o._id = _id;
      o._name = _name;
      o._startDate = _startDate;
      o._endDate = _endDate;
      o._amount = _amount;
    }
  // Writing to raw
    protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue) {
      // Base fields go into raw first, then the five item fields, and the same raw object is
      // returned to the caller.
      base.ToRawImpl(raw, savedValue);
      AddField(raw, ShortNames.InvoiceItem_id, _id);
      AddField(raw, ShortNames.InvoiceItem_name, _name);
      AddField(raw, ShortNames.InvoiceItem_startDate, _startDate);
      AddField(raw, ShortNames.InvoiceItem_endDate, _endDate);
      AddField(raw, ShortNames.InvoiceItem_amount, _amount);
      return raw;
    }
  // Reading from raw
    protected override void FillFromRawImpl(IRawObject raw) {
      base.FillFromRawImpl(raw);
      // Keys mirror those in ToRawImpl; each out argument assigns its field, so every field is
      // replaced on read.
      GetField(raw, ShortNames.InvoiceItem_id, out _id);
      GetField(raw, ShortNames.InvoiceItem_name, out _name);
      GetField(raw, ShortNames.InvoiceItem_startDate, out _startDate);
      GetField(raw, ShortNames.InvoiceItem_endDate, out _endDate);
      GetField(raw, ShortNames.InvoiceItem_amount, out _amount);
    }
    public override DomainType GetDomainType() => DomainType;
    /// <summary>
    /// Shared descriptor with the class, its name from CoreUtils.GetDomainTypeName and a factory
    /// for empty items; GetDomainType returns it for every instance.
    /// </summary>
    public static readonly DomainType DomainType = new DomainType(
      typeof(InvoiceItem), CoreUtils.GetDomainTypeName(typeof(InvoiceItem)),
      () => new InvoiceItem(), -2
    );

    /// <summary>
    /// Empty item created on first access to Value and shared afterwards.
    /// </summary>
    internal static readonly System.Lazy<InvoiceItem> _empty_peek_value = new System.Lazy<InvoiceItem>(() => new InvoiceItem());
  }
}
