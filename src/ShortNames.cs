/*
 * Holds the numeric database type ids and the string field keys that each domain type uses when
 * converting to and from raw form. It also holds the Types table passed to the DomainBella
 * constructor. Each Types entry sets a type's index, database type id and database name. The six
 * data types take their ids from the int fields here, while the two roots and four collections use
 * literal ids 6 to 11.
 */
using Bella.Domain;
using Bella.Runtime.CoreModel;

namespace DomainBellaNS
{
	public static class ShortNames
	{

		/// <summary>
		/// Static fields are initialised in textual order, so these ids are set before Types,
		/// declared last, reads them.
		/// </summary>
		public static int DBSchema_ = 0;
		public static string DBSchema_provider = "provider";
		public static string DBSchema_connectionString = "connectionString";
		public static string DBSchema_currentSchema = "currentSchema";

		public static int Invoice_ = 1;
		/// <summary>
		/// Changing a key changes both what ToRawImpl writes and what FillFromRawImpl looks for
		/// under that field.
		/// </summary>
		public static string Invoice_id = "id";
		public static string Invoice_name = "name";
		public static string Invoice_startDate = "startDate";
		public static string Invoice_endDate = "endDate";
		public static string Invoice_amount = "amount";
		public static string Invoice_items = "items";

		public static int BundleWithPrice_ = 2;
		public static string BundleWithPrice_bundleId = "bundleId";
		public static string BundleWithPrice_name = "name";
		public static string BundleWithPrice_startDate = "startDate";
		public static string BundleWithPrice_endDate = "endDate";
		public static string BundleWithPrice_amount = "amount";

		public static int ActiveBundle_ = 3;
		public static string ActiveBundle_id = "id";
		public static string ActiveBundle_name = "name";

		public static int GenerateInvoiceRequest_ = 4;
		public static string GenerateInvoiceRequest_serviceAccountId = "serviceAccountId";
		public static string GenerateInvoiceRequest_startDate = "startDate";
		public static string GenerateInvoiceRequest_endDate = "endDate";

		public static int InvoiceItem_ = 5;
		public static string InvoiceItem_id = "id";
		public static string InvoiceItem_name = "name";
		public static string InvoiceItem_startDate = "startDate";
		public static string InvoiceItem_endDate = "endDate";
		public static string InvoiceItem_amount = "amount";

		/// <summary>
		/// Reading each DomainType here first runs that class's static constructor, so every entry
		/// exists before its setters are chained.
		/// </summary>
		public static DomainType[] Types = { DBSchema.DomainType.SetIndex(3).SetDbTypeId(DBSchema_).SetDbName("DBSchema"),
Invoice.DomainType.SetIndex(12).SetDbTypeId(Invoice_).SetDbName("Invoice"),
BundleWithPrice.DomainType.SetIndex(13).SetDbTypeId(BundleWithPrice_).SetDbName("BundleWithPrice"),
ActiveBundle.DomainType.SetIndex(14).SetDbTypeId(ActiveBundle_).SetDbName("ActiveBundle"),
GenerateInvoiceRequest.DomainType.SetIndex(15).SetDbTypeId(GenerateInvoiceRequest_).SetDbName("GenerateInvoiceRequest"),
InvoiceItem.DomainType.SetIndex(16).SetDbTypeId(InvoiceItem_).SetDbName("InvoiceItem"),
PersistentObjects.DomainType.SetIndex(int.MaxValue).SetDbTypeId(6).SetDbName("PersistentObjects"),
SharedObjects.DomainType.SetIndex(int.MaxValue - 1).SetDbTypeId(7).SetDbName("SharedObjects"),
DomainRefCollection<InvoiceItem>.DomainType.SetIndex(11).SetDbTypeId(8).SetDbName("Collection@InvoiceItem"),
DomainRefCollection<ActiveBundle>.DomainType.SetIndex(17).SetDbTypeId(9).SetDbName("Collection@ActiveBundle"),
DomainRefCollection<BundleWithPrice>.DomainType.SetIndex(18).SetDbTypeId(10).SetDbName("Collection@BundleWithPrice"),
			DomainValueCollection<int>.DomainType.SetIndex(7).SetDbTypeId(11).SetDbName("Collection@Integer")};
	}
}
