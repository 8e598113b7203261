/*
 * Server side of the invoice contract. It logs the request, runs the domain Invoice operation
 * inside a transaction, converts the result to the wire type and commits. Any exception rolls the
 * transaction back and is rethrown to the client as a FaultException carrying a DomainFault.
 */
namespace DomainBellaNS.API.InvoiceAPI
{
   using System;
   using Bella.Runtime.Common;
   using CoreWCF;
   using Adapters;
   using Bella.Runtime.CoreModel;
   using PrometheusMetrics;
   
   public class InvoiceAPI_Impl : InvoiceAPI
   {
      static readonly LogAdapter Log = new LogAdapter();
      
      /// <summary>
      /// Static description shared by every call, used to name the transaction.
      /// </summary>
      static readonly TransactionDescription tdInvoice = new TransactionDescription("InvoiceAPI.Invoice");

      public Invoice Invoice(GenerateInvoiceRequest GenerateInvoiceRequest)
      {
         try
         {
            // A null request is logged as the text "null", so the log call itself does not throw.
            Log.InfoFormat("Invoice: GenerateInvoiceRequest = {0}", GenerateInvoiceRequest == null ? "null" : GenerateInvoiceRequest.ToString());
    
            DomainBella.Instance.BeginTransaction(tdInvoice);

            Counters.OutgoingMessages.WithLabels("sync").Inc();

            DomainBella.Instance.Invoice(GenerateInvoiceRequest.ToDomainObject(), out DomainBellaNS.Invoice Invoice);

            // Conversion happens before the commit, so an error while converting also leads to a
            // rollback.
            Invoice ret = Invoice.ToWsObject();
            
            DomainBella.Instance.CommitTransaction();
            return ret;
         }
         catch (DomainException ex)
         {
            Log.Error(ex);
            DomainBella.Instance.RollbackTransaction();
            throw new FaultException<DomainFault>(new DomainFault(ex), new FaultReason(ex.Message));
         }
         catch (FaultException<DomainFault> ex)
         {
            Log.ErrorFormat("Exception has been thrown in external component with code: \"{0}\" and message: \"{1}\"", ex.Detail.Code, ex.Detail.Message);
            DomainBella.Instance.RollbackTransaction();
            throw new FaultException<DomainFault>(new DomainFault(ex), new FaultReason(ex.Message));
         }
         catch (Exception ex)
         {
            Log.Error(ex);
            DomainBella.Instance.RollbackTransaction();
            throw new FaultException<DomainFault>(new DomainFault(ex), new FaultReason(ex.Message));
         }
      }
   }
}
