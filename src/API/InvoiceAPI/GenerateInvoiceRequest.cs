/*
 * Service-side form of an invoice generation request: a serializable account id and date range, a
 * ToString that prints them, and extension methods that copy them to and from the domain
 * GenerateInvoiceRequest. ToString writes the header and closing brace and leaves the field list
 * to FillBody, so each level of the BaseWsObject chain appends its own fields.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Bella.Runtime.Common.Utils;
using Bella.Runtime.CoreModel;
using DomainBellaNS;

using DomainBellaNS.API;

namespace DomainBellaNS.API.InvoiceAPI
{
  [DataContract]
  public class GenerateInvoiceRequest : BaseWsObject
  {
    [DataMember] public int serviceAccountId { get; set; }
    [DataMember] public DateTime startDate { get; set; }
    [DataMember] public DateTime endDate { get; set; }

  // Creator for empty instance
    public GenerateInvoiceRequest() {}
    /// <summary>
    /// Base fields are appended first, then each field as name=value followed by a space, e.g.
    /// "serviceAccountId=7 startDate=... endDate=... ".
    /// </summary>
    protected override void FillBody(StringBuilder builder) {
      base.FillBody(builder);
      builder.Append("serviceAccountId=").Append(serviceAccountId).Append(' ');
      builder.Append("startDate=").Append(startDate).Append(' ');
      builder.Append("endDate=").Append(endDate).Append(' ');
    }
    public override string ToString() {
      // With serviceAccountId 7 the text starts "GenerateInvoiceRequest{ serviceAccountId=7 " and
      // ends with "}" after FillBody's trailing space; dates print in the current culture's
      // default format.
      var str = new StringBuilder("GenerateInvoiceRequest{ ");
      FillBody(str);
      str.Append('}');
      return str.ToString();
    }
  // Converters
  }
  public static class GenerateInvoiceRequestConverterExt
  {
    /// <summary>
    /// A null request gives null. When dObj is supplied it is filled in place and returned, and no
    /// new object is created.
    /// </summary>
    public static DomainBellaNS.GenerateInvoiceRequest ToDomainObject(this GenerateInvoiceRequest obj, DomainBellaNS.GenerateInvoiceRequest dObj = null) {
      if (obj == null)
        return null;
      var domainObj = dObj ?? new DomainBellaNS.GenerateInvoiceRequest();
      domainObj.serviceAccountId = obj.serviceAccountId;
      domainObj.startDate = obj.startDate;
      domainObj.endDate = obj.endDate;
      return domainObj;
    }
    /// <summary>
    /// domainObj must be non-null; a supplied ws is overwritten field by field and returned.
    /// </summary>
    public static GenerateInvoiceRequest ToWsObject(this DomainBellaNS.GenerateInvoiceRequest domainObj, GenerateInvoiceRequest ws = null) {
      var obj = ws ?? new GenerateInvoiceRequest();
      obj.serviceAccountId = domainObj.serviceAccountId;
      obj.startDate = domainObj.startDate;
      obj.endDate = domainObj.endDate;
      return obj;
    }
    public static GenerateInvoiceRequest[] ToWsObject(this IEnumerable<DomainBellaNS.GenerateInvoiceRequest> source) {
      return source.Select(o => o.ToWsObject()).ToArray();
    }
    /// <summary>
    /// A null source reaches the collection constructor as null and is not enumerated.
    /// </summary>
    public static DomainRefCollection<DomainBellaNS.GenerateInvoiceRequest> ToDomainObject(this IEnumerable<GenerateInvoiceRequest> source) {
      return new DomainRefCollection<DomainBellaNS.GenerateInvoiceRequest>(source == null ? null : source.Select(o => o.ToDomainObject()));
    }
  }
}
