/*
 * Wire-format data contract for a priced bundle: bundle id, name, a start and end date, and a
 * double amount, with a readable dump for logging.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System;
   using System.Linq;
   using System.Text;
   using Bella.Runtime.Common.Utils;
   using System.Runtime.Serialization;
   using System.Net.Http.Headers;
   
   
   [DataContract]
   public class BundleWithPrice : BaseWsObject
   {
      [DataMember]
      public int bundleId { get; set; }
      
      [DataMember]
      public string name { get; set; }
      
      [DataMember]
      public DateTime startDate { get; set; }
      
      [DataMember]
      public DateTime endDate { get; set; }
      
      [DataMember]
      public double amount { get; set; }


      public BundleWithPrice()
      {
      }
   


      /// <summary>
      /// The base fields are written first, then each field as "key=value " in declaration order.
      /// </summary>
      protected override void FillBody(StringBuilder builder)
      {
         base.FillBody(builder);
         builder.Append("bundleId=").Append(bundleId).Append(' ');
         builder.Append("name=").Append(name).Append(' ');
         // DateTime and double are formatted with the current culture, so the logged text of dates
         // and amounts differs between machines with different culture settings.
         builder.Append("startDate=").Append(startDate).Append(' ');
         builder.Append("endDate=").Append(endDate).Append(' ');
         builder.Append("amount=").Append(amount).Append(' ');
      }
   
      public override string ToString()
      {
         // ToString wraps the FillBody output as "BundleWithPrice{ ... }".
         var ret = new StringBuilder("BundleWithPrice{ ");
         FillBody(ret);
         ret.Append('}');
         return ret.ToString();
      }
   }
}
