/*
 * Converts error values between the service-layer DomainError and the domain DomainError by
 * explicit cast. It handles single values and sequences, so service and domain code can exchange
 * error codes.
 */
using System.Collections.Generic;
using System.Linq;
using Bella.Runtime.CoreModel;
using DomainBellaNS;
namespace DomainBellaNS.API
{
  public static class DomainErrorConverterExt
  {
    public static DomainBellaNS.DomainError ToDomainObject(this API.DomainError val) { return (DomainBellaNS.DomainError)val; }
    public static API.DomainError ToWsObject(this DomainBellaNS.DomainError val) { return (API.DomainError)val; }
    public static API.DomainError[] ToWsObject(this IEnumerable<DomainBellaNS.DomainError> source) { return source.Select(o => o.ToWsObject()).ToArray(); }
    /// <summary>
    /// A null source reaches the collection constructor as null and is not enumerated; otherwise
    /// each element is cast through Select.
    /// </summary>
    public static DomainValueCollection<DomainBellaNS.DomainError> ToDomainObject(this IEnumerable<API.DomainError> source) { return new DomainValueCollection<DomainBellaNS.DomainError>(source == null ? null : source.Select(o => o.ToDomainObject())); }
  }
}
