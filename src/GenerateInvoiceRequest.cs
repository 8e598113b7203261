/*
 * Domain form of an invoice generation request: a service account id plus a start and end date.
 * The service-layer GenerateInvoiceRequest converts to and from this type. The base class supplies
 * SetField and InitField, which the public and _INIT_ setters call. The overrides add the three
 * fields to copying, deep copying and raw reads and writes, each after the base step.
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
  public class GenerateInvoiceRequest : BellaDomainBaseObject
  {
    // Init fields
    private int      _serviceAccountId;
    private DateTime _startDate;
    private DateTime _endDate;
    // Init properties
    public int      serviceAccountId { get => _serviceAccountId; set => SetField(ref _serviceAccountId, value);}
    public DateTime startDate        { get => _startDate;        set => SetField(ref _startDate       , value);}
    public DateTime endDate          { get => _endDate;          set => SetField(ref _endDate         , value);}

    /// <summary>
    /// These setters assign initial values through InitField and have no getters, so reads go
    /// through the public properties.
    /// </summary>
    public int      _INIT_serviceAccountId { set => InitField(ref _serviceAccountId, value);}
    public DateTime _INIT_startDate        { set => InitField(ref _startDate       , value);}
    public DateTime _INIT_endDate          { set => InitField(ref _endDate         , value);}

  // Creator for empty instance
    public GenerateInvoiceRequest() {}
  // Copy constructor
    public GenerateInvoiceRequest(GenerateInvoiceRequest obj_): base(obj_) {
      // Runs after base(obj_) has copied inherited state.
      _serviceAccountId = obj_._serviceAccountId;
      _startDate = obj_._startDate;
      _endDate = obj_._endDate;
    }
  // Copy this to instance
    protected override void CopyTo(DomainObject copy_) {
      base.CopyTo(copy_);
      // copy_ must be a GenerateInvoiceRequest, or the cast throws InvalidCastException.
      var o = (GenerateInvoiceRequest)copy_;
      o._serviceAccountId = _serviceAccountId;
      o._startDate = _startDate;
      o._endDate = _endDate;
    }
  // Deep copy of this to instance 
    protected override void DeepCopyTo(DomainObject copy_, IDeepCopyContext context) {
      base.DeepCopyTo(copy_, context);
      var o = (GenerateInvoiceRequest)copy_;
      // An int and two DateTime values are copied by value, so deep and shallow copy give the same
      // result.
      o._serviceAccountId = _serviceAccountId;
      o._startDate = _startDate;
      o._endDate = _endDate;
    }
  // Writing to raw
    protected override IRawObject ToRawImpl(IRawObject raw, IDomainObject savedValue) {
      base.ToRawImpl(raw, savedValue);
      // Written under GenerateInvoiceRequest_ keys from ShortNames, in the order FillFromRawImpl
      // reads them.
      AddField(raw, ShortNames.GenerateInvoiceRequest_serviceAccountId, _serviceAccountId);
      AddField(raw, ShortNames.GenerateInvoiceRequest_startDate, _startDate);
      AddField(raw, ShortNames.GenerateInvoiceRequest_endDate, _endDate);
      return raw;
    }
  // Reading from raw
    protected override void FillFromRawImpl(IRawObject raw) {
      base.FillFromRawImpl(raw);
      // Each out argument overwrites its field with the raw value stored under the matching key.
      GetField(raw, ShortNames.GenerateInvoiceRequest_serviceAccountId, out _serviceAccountId);
      GetField(raw, ShortNames.GenerateInvoiceRequest_startDate, out _startDate);
      GetField(raw, ShortNames.GenerateInvoiceRequest_endDate, out _endDate);
    }
    public override DomainType GetDomainType() => DomainType;
    /// <summary>
    /// Shared descriptor holding the class, its name from CoreUtils.GetDomainTypeName, and a
    /// factory that returns a new empty request.
    /// </summary>
    public static readonly DomainType DomainType = new DomainType(
      typeof(GenerateInvoiceRequest), CoreUtils.GetDomainTypeName(typeof(GenerateInvoiceRequest)),
      () => new GenerateInvoiceRequest(), -2
    );

    /// <summary>
    /// Empty request created on first access to Value and reused afterwards.
    /// </summary>
    internal static readonly System.Lazy<GenerateInvoiceRequest> _empty_peek_value = new System.Lazy<GenerateInvoiceRequest>(() => new GenerateInvoiceRequest());
  }
}
