/*
 * Copies invoice item data field by field between the wire contract and the domain type of the
 * same name, one object at a time or over a sequence. The sequence methods call the single-object
 * methods for each element.
 */
namespace DomainBellaNS.API.InvoiceAPI
{
   using System.Linq;
   using System.Collections.Generic;
   using Bella.Runtime.CoreModel;
   using Bella.Runtime.Common.Utils;
   using Bella.Runtime.Common;
   
 
   
   
   public static class InvoiceItemConverterExt
   {
      public static DomainBellaNS.InvoiceItem ToDomainObject(this InvoiceItem obj, DomainBellaNS.InvoiceItem dObj = null)
      {
         // A null wire item converts to null, so a null element in a sequence stays null in the
         // domain collection.
         if (obj == null) return null;
         // Passing an existing domain item fills it in place; otherwise a new one is created.
         DomainBellaNS.InvoiceItem o = dObj ?? new DomainBellaNS.InvoiceItem();
         o.id = obj.id;
         o.name = obj.name;
         // The dates and the amount are copied unchanged, with no rounding or time-zone
         // conversion.
         o.startDate = obj.startDate;
         o.endDate = obj.endDate;
         o.amount = obj.amount;
         return o;
      }
      
      public static InvoiceItem ToWsObject(this DomainBellaNS.InvoiceItem domainObj, InvoiceItem ws = null)
      {
         InvoiceItem o = ws ?? new InvoiceItem();
         o.id = domainObj.id;
         o.name = domainObj.name;
         o.startDate = domainObj.startDate;
         o.endDate = domainObj.endDate;
         o.amount = domainObj.amount;
         return o;
      }
      public static InvoiceItem[] ToWsObject(this IEnumerable<DomainBellaNS.InvoiceItem> source)
      {
         // ToArray forces every item to be converted before the method returns.
         return source.Select(o => o.ToWsObject()).ToArray();
      }
      
      public static DomainRefCollection<DomainBellaNS.InvoiceItem> ToDomainObject(this IEnumerable<InvoiceItem> source)
      {
         // A null source is passed on as null to the collection constructor; the Select is
         // evaluated lazily.
         return new DomainRefCollection<DomainBellaNS.InvoiceItem>(source?.Select(o => o.ToDomainObject()));
      }

   }  
}
