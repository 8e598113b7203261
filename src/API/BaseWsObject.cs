/*
 * Serializable base for service objects; its FillBody hook is empty, so subclasses call it and
 * then append their own fields.
 */
using System.Text;
using System.Runtime.Serialization;

using DomainBellaNS;

namespace DomainBellaNS.API
{
  [DataContract]
  public class BaseWsObject
  {
    protected virtual void FillBody(StringBuilder builder) {
    }
  }
}
