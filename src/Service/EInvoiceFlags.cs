/*
 * Invoice flags; INVOICE_FLAG_IRSALIYE, valued 1, is the only one.
 */
namespace NorsaVio.IngenicoApi.Service
{
	public enum EInvoiceFlags
	{
		INVOICE_FLAG_IRSALIYE=1
	}
}
