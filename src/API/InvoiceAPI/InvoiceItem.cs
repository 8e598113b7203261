/*
 * Service-side invoice line with id, name, date range and amount, serialized as a data contract.
 * ToString prints it as "InvoiceItem{ ", then the FillBody field list and a closing brace.
 */
using System;
using System.Text;
using System.Linq;
using System.Runtime.Serialization;

using Bella.Runtime.Common.Utils;
using Bella.Runtime.CoreModel;
using DomainBellaNS;

using DomainBellaNS.API.InvoiceAPI;

namespace DomainBellaNS.API.InvoiceAPI
{
  [DataContract]
  public class InvoiceItem : BaseWsObject
  {
    [DataMember] public int id { get; set; }
    [DataMember] public string name { get; set; }
    [DataMember] public DateTime startDate { get; set; }
    [DataMember] public DateTime endDate { get; set; }
    [DataMember] public double amount { get; set; }

  // Creator for empty instance
    public InvoiceItem() {}
    /// <summary>
    /// Each field is appended as name=value plus a space in the current culture's format; with
    /// amount 12.5 the tail reads "amount=12.5 " before ToString adds "}".
    /// </summary>
    protected override void FillBody(StringBuilder builder) {
      base.FillBody(builder);
      builder.Append("id=").Append(id).Append(' ');
      builder.Append("name=").Append(name).Append(' ');
      builder.Append("startDate=").Append(startDate).Append(' ');
      builder.Append("endDate=").Append(endDate).Append(' ');
      builder.Append("amount=").Append(amount).Append(' ');
    }
    public override string ToString() {
      var str = new StringBuilder("InvoiceItem{ ");
      FillBody(str);
      str.Append('}');
      return str.ToString();
    }
  }
}
