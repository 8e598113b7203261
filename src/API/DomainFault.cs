/*
 * Serializable fault payload with an error code and a message. It can be built directly, from a
 * domain exception, or from any exception with a fallback code.
 */
using System;
using System.Runtime.Serialization;
using Bella.Runtime.CoreModel;
using CoreWCF;
namespace DomainBellaNS.API
{
  [DataContract()]
  public class DomainFault
  {
    [DataMember()] public DomainError Code;
    [DataMember()] public string Message;
    public DomainFault(DomainError code, string message) { Code = code; Message = message; }
    public DomainFault(DomainException ex) { Code = (DomainError)ex.Code; Message = ex.Message; }
    /// <summary>
    /// Message is taken from ex first. A FaultException&lt;DomainFault&gt; then replaces both code
    /// and message with its Detail, and any other non-domain exception gets the generic
    /// DomainError.DomainError code.
    /// </summary>
    public DomainFault(Exception ex) { Message = ex.Message; if (ex is DomainException) Code = (DomainError)((DomainException)ex).Code; else if (ex is FaultException<DomainFault>) { Code = ((FaultException<DomainFault>)ex).Detail.Code; Message = ((FaultException<DomainFault>)ex).Detail.Message; } else Code = DomainError.DomainError; }
  }
}
