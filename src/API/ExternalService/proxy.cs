/*
 * Client for the external service contract: for each call it opens a new channel, counts one
 * outgoing message, invokes the operation and converts the returned wire array into a domain
 * collection.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System;
   
   
   using Bella.Runtime.CoreModel;
   using Bella.Runtime.Common;
   using Bella.Runtime.Common.Utils;
   using Core = Bella.Runtime.Common;
   using DomainBellaNS.API;
   using PrometheusMetrics;
   
   public class proxy : ServiceProxy<ExternalService>
   {

      /// <summary>
      /// Shared static instance, built from a configuration name and an endpoint identifier string.
      /// </summary>
      public static proxy ExternalService = new proxy("ExternalService", "{2dcb4feb-96d0-4352-9f70-78d23024c7f7}");
         
      public proxy()
      {
      }
      
      public proxy(string config, string endpoint) : base(config, endpoint)
      {
      }

      public DomainRefCollection<DomainBellaNS.ActiveBundle> ExternalCall1(string url)
      {
         var channel = createChannel();
         // "as IDisposable" gives null when the channel is not disposable, and using then skips
         // Dispose; otherwise the channel is disposed after the result has been converted.
         using (channel as IDisposable)
         {
            // The counter is incremented before the remote call, so calls that fail still count as
            // sent.
            Counters.OutgoingMessages.WithLabels("async").Inc();
            return channel.ExternalCall1(url).ToDomainObject();
         }
      }
      
      public DomainRefCollection<DomainBellaNS.BundleWithPrice> ExternalCall2(string url, DomainValueCollection<int> body)
      {
         var channel = createChannel();
         using (channel as IDisposable)
         {
            Counters.OutgoingMessages.WithLabels("async").Inc();
            // The domain collection of ints is turned into the wire array before sending.
            return channel.ExternalCall2(url, body.ToWsObject()).ToDomainObject();
         }
      }
   }
}
