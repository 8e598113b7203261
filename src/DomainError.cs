/*
 * Declares a DomainError enum with value 1, once for the domain and once as an API data contract.
 */
namespace DomainBellaNS
{
   public enum DomainError
   {
      DomainError = 1,
   }
   

}
namespace DomainBellaNS.API
{
   using System.Runtime.Serialization;
   using CoreWCF;
   using Core = Bella.Runtime.Common;
   
   
   [DataContract]
   public enum DomainError
   {
      [EnumMember]
      DomainError = 1,
   }
}
