/*
 * Service-side invoice with a serializable id, name, date range, amount and an array of
 * InvoiceItem lines. ToString is built through FillBody, and extension methods convert to and from
 * the domain Invoice. The item array goes through its own collection extensions, so converting an
 * invoice also converts every line.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Bella.Runtime.Common.Utils;
using Bella.Runtime.CoreModel;
using DomainBellaNS;

using DomainBellaNS.API.InvoiceAPI;

namespace DomainBellaNS.API.InvoiceAPI
{
  [DataContract]
  public class Invoice : BaseWsObject
  {
    [DataMember] public int id { get; set; }
    [DataMember] public string name { get; set; }
    [DataMember] public DateTime startDate { get; set; }
    [DataMember] public DateTime endDate { get; set; }
    [DataMember] public double amount { get; set; }
    [DataMember] public InvoiceItem[] items { get; set; }

  // Creator for empty instance
    public Invoice() {}
    protected override void FillBody(StringBuilder builder) {
      base.FillBody(builder);
      builder.Append("id=").Append(id).Append(' ');
      builder.Append("name=").Append(name).Append(' ');
      builder.Append("startDate=").Append(startDate).Append(' ');
      builder.Append("endDate=").Append(endDate).Append(' ');
      builder.Append("amount=").Append(amount).Append(' ');
      // The item array goes through Utils.CollectionToString, because appending an array directly
      // would print only its type name.
      builder.Append("items=").Append(Utils.CollectionToString(items)).Append(' ');
    }
    public override string ToString() {
      var str = new StringBuilder("Invoice{ ");
      FillBody(str);
      str.Append('}');
      return str.ToString();
    }
  // Converters
  }
  public static class InvoiceConverterExt
  {
    /// <summary>
    /// A null invoice gives null. Otherwise the scalar fields are copied and items converted to the
    /// domain collection type, filling dObj in place when one is supplied.
    /// </summary>
    public static DomainBellaNS.Invoice ToDomainObject(this Invoice obj, DomainBellaNS.Invoice dObj = null) {
      if (obj == null)
        return null;
      var domainObj = dObj ?? new DomainBellaNS.Invoice();
      domainObj.id = obj.id;
      domainObj.name = obj.name;
      domainObj.startDate = obj.startDate;
      domainObj.endDate = obj.endDate;
      domainObj.amount = obj.amount;
      domainObj.items = obj.items.ToDomainObject();
      return domainObj;
    }
    public static Invoice ToWsObject(this DomainBellaNS.Invoice domainObj, Invoice ws = null) {
      var obj = ws ?? new Invoice();
      obj.id = domainObj.id;
      obj.name = domainObj.name;
      obj.startDate = domainObj.startDate;
      obj.endDate = domainObj.endDate;
      obj.amount = domainObj.amount;
      // domainObj must be non-null; its item collection is turned into an array by the matching
      // item extension.
      obj.items = domainObj.items.ToWsObject();
      return obj;
    }
    public static Invoice[] ToWsObject(this IEnumerable<DomainBellaNS.Invoice> source) {
      // The source must not be null, since Select throws ArgumentNullException on a null sequence;
      // each invoice gets a new service object.
      return source.Select(o => o.ToWsObject()).ToArray();
    }
    public static DomainRefCollection<DomainBellaNS.Invoice> ToDomainObject(this IEnumerable<Invoice> source) {
      return new DomainRefCollection<DomainBellaNS.Invoice>(source == null ? null : source.Select(o => o.ToDomainObject()));
    }
  }
}
