/*
 * Copies priced bundle data field by field between the wire contract and the domain type of the
 * same name. Single-object methods can fill a passed-in target, and the sequence methods use them
 * for each element.
 */
namespace DomainBellaNS.API.ExternalService
{
   using System.Linq;
   using System.Collections.Generic;
   using Bella.Runtime.CoreModel;
   using Bella.Runtime.Common.Utils;
   using Bella.Runtime.Common;
   
 
   
   
   public static class BundleWithPriceConverterExt
   {
      public static DomainBellaNS.BundleWithPrice ToDomainObject(this BundleWithPrice obj, DomainBellaNS.BundleWithPrice dObj = null)
      {
         // A null wire object converts to null rather than to an empty domain object.
         if (obj == null) return null;
         DomainBellaNS.BundleWithPrice o = dObj ?? new DomainBellaNS.BundleWithPrice();
         o.bundleId = obj.bundleId;
         o.name = obj.name;
         // The dates are copied as-is, so their Kind and time part reach the domain object without
         // any conversion.
         o.startDate = obj.startDate;
         o.endDate = obj.endDate;
         o.amount = obj.amount;
         return o;
      }
      
      public static BundleWithPrice ToWsObject(this DomainBellaNS.BundleWithPrice domainObj, BundleWithPrice ws = null)
      {
         // When an existing wire object is given, its fields are overwritten and the same instance
         // is returned.
         BundleWithPrice o = ws ?? new BundleWithPrice();
         o.bundleId = domainObj.bundleId;
         o.name = domainObj.name;
         o.startDate = domainObj.startDate;
         o.endDate = domainObj.endDate;
         o.amount = domainObj.amount;
         return o;
      }
      public static BundleWithPrice[] ToWsObject(this IEnumerable<DomainBellaNS.BundleWithPrice> source)
      {
         // ToArray runs the conversion right away, so every element is converted before the method
         // returns.
         return source.Select(o => o.ToWsObject()).ToArray();
      }
      
      public static DomainRefCollection<DomainBellaNS.BundleWithPrice> ToDomainObject(this IEnumerable<BundleWithPrice> source)
      {
         // Select is lazy here, so the elements are converted only when the collection constructor
         // enumerates them.
         return new DomainRefCollection<DomainBellaNS.BundleWithPrice>(source?.Select(o => o.ToDomainObject()));
      }

   }  
}
