/*
 * Builds an invoice for one service account from two external calls. The first call lists the
 * account's active bundles, and their ids are gathered and sent to the second call. The second
 * returns each bundle with its price and period. Each priced bundle becomes one invoice item, and
 * the invoice totals the items and spans their period.
 */
using System.Linq;
using Adapters;
using Bella.Runtime.CoreModel;
using Bella.Runtime.Scheduler;
using static DomainBellaNS.API.ExternalService.proxy;
using Bella.Runtime.Common.Utils;

namespace DomainBellaNS
{
public partial class DomainBella
{
  private static readonly LogAdapter Log = new LogAdapter();
  public void Invoice(GenerateInvoiceRequest _GenerateInvoiceRequest, out Invoice _Invoice)
  {
    DomainRefCollection<ActiveBundle> active_bundles = new DomainRefCollection<ActiveBundle>();
    DomainRefCollection<BundleWithPrice> bundle_with_prices = new DomainRefCollection<BundleWithPrice>();
    // Ids are gathered in the order the first call returned the bundles, and this list is the only
    // input to the price call.
    DomainValueCollection<int> active_bundle_ids = new DomainValueCollection<int>();
    DomainRefCollection<InvoiceItem> invoice_items = new DomainRefCollection<InvoiceItem>();
    InvoiceItem invoice_item;
    string url = "";
    // Get Bundle active
    url = "https:\\\\billing.example\\api\\ServiceAccount\\getActiveBundlesForServiceAccount\\" + _GenerateInvoiceRequest.serviceAccountId.ToString();
    active_bundles = ExternalService.ExternalCall1(url).ToDomainCollection<DomainRefCollection<ActiveBundle>, ActiveBundle>(source => new DomainRefCollection<ActiveBundle>(source));
    foreach (ActiveBundle active_bundle in active_bundles)
    {
      active_bundle_ids.Add(active_bundle.id);
    }
    url = "https:\\\\billing.example\\api\\ServiceAccount\\getBundlesWithPrices";
    // Get Bundle with prices
    bundle_with_prices = ExternalService.ExternalCall2(url, active_bundle_ids).ToDomainCollection<DomainRefCollection<BundleWithPrice>, BundleWithPrice>(source => new DomainRefCollection<BundleWithPrice>(source));
    foreach (BundleWithPrice bundle_with_price in bundle_with_prices)
    {
      // A new item is made for each priced bundle, copying its amount, name and dates; the item's
      // id is not assigned here.
      invoice_item = new InvoiceItem();
      invoice_item.amount = bundle_with_price.amount;
      invoice_item.name = bundle_with_price.name;
      invoice_item.startDate = bundle_with_price.startDate;
      invoice_item.endDate = bundle_with_price.endDate;
      invoice_items.Add(invoice_item);
    }
    _Invoice = new Invoice();
    // The invoice is named after the account id as text, and its id is not assigned here.
    _Invoice.name = _GenerateInvoiceRequest.serviceAccountId.ToString();
    // The total is the sum of the item amounts, so items of 10.0 and 5.5 give 15.5, and no items
    // give 0.
    _Invoice.amount = invoice_items.Sum(item => item.amount);
    // An account whose price call returns no bundles gets an empty invoice, its period left at the
    // default DateTime.
    _Invoice.startDate = invoice_items.Select(item => item.startDate).DefaultIfEmpty().Min();
    // The period runs from the earliest item start to the latest item end, so items spanning day 1
    // to 31 and day 15 to 45 give day 1 to day 45.
    _Invoice.endDate = invoice_items.Select(item => item.endDate).DefaultIfEmpty().Max();
    // The items are wrapped in a new collection built by the factory before being stored on the
    // invoice.
    _Invoice.items = invoice_items.ToDomainCollection<DomainRefCollection<InvoiceItem>, InvoiceItem>(source => new DomainRefCollection<InvoiceItem>(source));
  }
}
}
