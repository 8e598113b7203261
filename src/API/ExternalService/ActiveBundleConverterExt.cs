/*
 * Copies active bundle data field by field between the wire contract and the domain type of the
 * same name, for single objects and for sequences. The sequence methods call the single-object
 * methods for each element.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System.Linq;
   using System.Collections.Generic;
   using Bella.Runtime.CoreModel;
   using Bella.Runtime.Common.Utils;
   using Bella.Runtime.Common;
   
 
   
   
   public static class ActiveBundleConverterExt
   {
      public static DomainBellaNS.ActiveBundle ToDomainObject(this ActiveBundle obj, DomainBellaNS.ActiveBundle dObj = null)
      {
         // A null wire object gives null, so a null element in a sequence becomes a null entry in
         // the domain collection.
         if (obj == null) return null;
         // If the caller passes an existing domain object, it is filled in place and returned
         // instead of a new one being allocated.
         DomainBellaNS.ActiveBundle o = dObj ?? new DomainBellaNS.ActiveBundle();
         o.id = obj.id;
         o.name = obj.name;
         return o;
      }
      
      public static ActiveBundle ToWsObject(this DomainBellaNS.ActiveBundle domainObj, ActiveBundle ws = null)
      {
         ActiveBundle o = ws ?? new ActiveBundle();
         o.id = domainObj.id;
         o.name = domainObj.name;
         return o;
      }
      public static ActiveBundle[] ToWsObject(this IEnumerable<DomainBellaNS.ActiveBundle> source)
      {
         return source.Select(o => o.ToWsObject()).ToArray();
      }
      
      public static DomainRefCollection<DomainBellaNS.ActiveBundle> ToDomainObject(this IEnumerable<ActiveBundle> source)
      {
         // A null source is passed on as null to the collection constructor and is never
         // enumerated.
         return new DomainRefCollection<DomainBellaNS.ActiveBundle>(source?.Select(o => o.ToDomainObject()));
      }

   }  
}
