/*
 * Wire-format data contract for an active bundle that carries an integer id and a name, and prints
 * both in a readable form for logging.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System.Linq;
   using System.Text;
   using Bella.Runtime.Common.Utils;
   using System.Runtime.Serialization;
   using System.Net.Http.Headers;
   
   
   [DataContract]
   public class ActiveBundle : BaseWsObject
   {
      [DataMember]
      public int id { get; set; }
      
      [DataMember]
      public string name { get; set; }


      public ActiveBundle()
      {
      }
   


      protected override void FillBody(StringBuilder builder)
      {
         base.FillBody(builder);
         builder.Append("id=").Append(id).Append(' ');
         builder.Append("name=").Append(name).Append(' ');
      }
   
      public override string ToString()
      {
         // The result reads "ActiveBundle{ " plus the base fields, then "id=5 name=x }" for id 5
         // and name "x", because each field adds a trailing space.
         var ret = new StringBuilder("ActiveBundle{ ");
         FillBody(ret);
         ret.Append('}');
         return ret.ToString();
      }
   }
}
