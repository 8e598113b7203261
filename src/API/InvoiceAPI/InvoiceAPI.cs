/*
 * WCF service contract with one operation: it takes a GenerateInvoiceRequest, returns an Invoice
 * and reports failures as DomainFault.
 */
namespace DomainBellaNS.API.InvoiceAPI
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
   public interface InvoiceAPI
   {

      [OperationContract]
      [FaultContract(typeof(DomainFault))]
      Invoice Invoice(GenerateInvoiceRequest GenerateInvoiceRequest);
   }
}
