/*
 * WCF service contract for an outbound external service with two operations, each returning bundle
 * arrays and allowed to report a DomainFault.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System.Security.Cryptography;
   using System.Net.Http.Headers;
   using Bella.Runtime.CoreModel;
   using Bella.Runtime.Common.Utils;
   using Core = Bella.Runtime.Common;
   using Bella.Runtime.Common;
   using DomainBellaNS.API;
   
   using System.ServiceModel;
   
   

   [ServiceContract]
   public interface ExternalService
   {

      [OperationContract]
      [FaultContract(typeof(DomainFault))]
      ActiveBundle[] ExternalCall1(string url);
      
      [OperationContract]
      [FaultContract(typeof(DomainFault))]
      BundleWithPrice[] ExternalCall2(string url, int[] body);
   }
}
