// Stand-in for the parts of CoreWCF that src/ uses, which no registry here serves: the fault types
// derive from System.ServiceModel's, and SoapCore sends them through FaultExceptionTransformer.
using System;
using System.ServiceModel.Channels;
using SoapCore;
using SoapCore.Extensibility;

namespace CoreWCF
{
	public class FaultReason : System.ServiceModel.FaultReason
	{
		public FaultReason(string text) : base(text)
		{
		}
	}

	public class FaultException<TDetail> : System.ServiceModel.FaultException<TDetail>
	{
		public FaultException(TDetail detail, FaultReason reason) : base(detail, reason)
		{
		}
	}
}

namespace Bella.Domain.Service
{
	/// <summary>
	/// Sends a FaultException, subclasses included, as a SOAP fault that carries its detail; SoapCore
	/// itself does so only for the exact type System.ServiceModel.FaultException&lt;T&gt;.
	/// </summary>
	public class FaultExceptionTransformer : IFaultExceptionTransformer
	{
		public Message ProvideFault(Exception exception, MessageVersion messageVersion, Message requestMessage, ConcurrentXmlNamespaceLookup xmlNamespaceManager)
		{
			if (exception is System.ServiceModel.FaultException fault)
				return Message.CreateMessage(messageVersion, fault.Action, new MessageFaultBodyWriter(fault.CreateMessageFault(), messageVersion));
			return new DefaultFaultExceptionTransformer<CustomMessage>().ProvideFault(exception, messageVersion, requestMessage, xmlNamespaceManager);
		}
	}
}
