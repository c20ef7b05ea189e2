/*
 * Stand-in for the fiscal register's SDK (the real native DLL and its .NET wrapper can't be had
 * here): the structures and enums that IngenicoOkcService passes to the register, with only the
 * members it uses.
 */
using NorsaVio.IngenicoApi.Service;

namespace Ingenico.GMP.TechCert
{
    /// <summary>The kind of document a ticket header opens.</summary>
    public enum TTicketType
    {
        TProcessSale,
        TInvoice,
        TAvans,
        TDirectCollection
    }

    /// <summary>Value added service types of a payment application.</summary>
    public enum EVasType
    {
        TLV_OKC_ASSIST_VAS_TYPE_ALL,
        TLV_OKC_ASSIST_VAS_TYPE_ADISYON,
        TLV_OKC_ASSIST_VAS_TYPE_IN_FLIGHT,
        TLV_OKC_ASSIST_VAS_TYPE_INGENICO,
        TLV_OKC_ASSIST_VAS_TYPE_OTHER,
        TLV_OKC_ASSIST_VAS_TYPE_AKTIFNOKTA,
        TLV_OKC_ASSIST_VAS_TYPE_MOBIL_ODEME,
        TLV_OKC_ASSIST_VAS_TYPE_OTOPARK,
        TLV_OKC_ASSIST_VAS_TYPE_YEMEKCEKI,
        TLV_OKC_ASSIST_VAS_TYPE_LOYALTY,
        TLV_OKC_ASSIST_VAS_TYPE_PAYMENT
    }

    /// <summary>An interface listed in GMP.XML: display text and raw handle.</summary>
    public class InterfaceHandle
    {
        public string Handle { get; set; }
        public uint Tag { get; set; }
    }

    /// <summary>A ticket as the register reports it.</summary>
    public class ST_TICKET
    {
        public byte ticketType;
        public uint TransactionFlags;
        public uint TotalReceiptAmount;
        public uint TotalReceiptPayment;
        public uint KatkiPayiAmount;
        public uint KasaAvansAmount;
        public uint KasaPaymentAmount;
        public uint CashBackAmount;
        public uint invoiceAmount;
        public ushort totalNumberOfItems;
        public ushort numberOfItemsInThis;
        public ushort totalNumberOfPayments;
        public ushort numberOfPaymentsInThis;
        public ushort totalNumberOfPrinterLines;
        public ushort numberOfPrinterLinesInThis;
        public ST_SALEINFO[] SaleInfo = new ST_SALEINFO[64];
        public ST_PAYMENT[] stPayment = new ST_PAYMENT[24];
    }

    /// <summary>One sold line of a ticket: its name and net amount in hundredths.</summary>
    public class ST_SALEINFO
    {
        public string name;
        public uint amount;
    }

    /// <summary>One payment on a ticket.</summary>
    public class ST_PAYMENT
    {
        public uint typeOfPayment;
        public uint subtypeOfPayment;
        public uint payAmount;
        public ushort bankBkmId;
        public ushort numberOfinstallments;
        public ST_BANK_PAYMENT_INFO stBankPayment;
    }

    /// <summary>The bank's part of a payment.</summary>
    public struct ST_BANK_PAYMENT_INFO
    {
        public ST_PAYMENT_ERR_MESSAGE stPaymentErrMessage;
    }

    /// <summary>Error texts and codes of a bank payment.</summary>
    public struct ST_PAYMENT_ERR_MESSAGE
    {
        public string ErrorMsg;
        public uint ErrorCode;
        public string AppErrorMsg;
        public uint AppErrorCode;
    }

    /// <summary>A payment the caller asks for.</summary>
    public class ST_PAYMENT_REQUEST
    {
        public uint typeOfPayment;
        public uint subtypeOfPayment;
        public uint payAmount;
        public uint payAmountBonus;
        public ushort payAmountCurrencyCode;
        public ushort bankBkmId;
        public ushort numberOfinstallments;
        public uint transactionFlag;
        public string BankPaymentUniqueId;
        public byte[] rawData;
        public ushort rawDataLen;
    }

    /// <summary>A line to sell: price in hundredths, count with countPrecition decimals.</summary>
    public class ST_ITEM
    {
        public byte type;
        public byte subType;
        public byte deptIndex;
        public uint amount;
        public ushort currency;
        public uint count;
        public byte countPrecition;
        public byte unitType;
        public ushort pluPriceIndex;
        public string name;
        public string barcode;
    }

    /// <summary>Invoice data: number, identity and tax numbers as NUL padded bytes.</summary>
    public class ST_INVIOCE_INFO
    {
        public ushort currency;
        public byte[] no;
        public byte[] tck_no;
        public byte[] vk_no;
    }

    /// <summary>A department (kısım) of the register; price and limit in hundredths.</summary>
    public class ST_DEPARTMENT
    {
        public string szDeptName;
        public byte u8TaxIndex;
        public ulong u64Price;
        public ulong u64Limit;
        public EItemUnitTypes iUnitType;
        public ECurrency iCurrencyType;
        public byte bLuchVoucher;
    }

    /// <summary>A tax rate in hundredths of a percent.</summary>
    public class ST_TAX_RATE
    {
        public ushort taxRate;
    }

    /// <summary>A payment application of the register.</summary>
    public class ST_PAYMENT_APPLICATION_INFO
    {
        public byte[] name;
        public ushort u16BKMId;
        public ushort u16AppId;
    }

    /// <summary>The register's answer to an echo.</summary>
    public class ST_ECHO
    {
        public string brand;
        public string model;
        public string serialNumber;
    }

    /// <summary>The external device's pairing request.</summary>
    public class ST_GMP_PAIR
    {
        public string szExternalDeviceBrand;
        public string szExternalDeviceModel;
        public string szExternalDeviceSerialNumber;
        public string szEcrSerialNumber;
        public string szProcOrderNumber;
        public string szProcDate;
        public string szProcTime;
    }

    /// <summary>The register's answer to pairing.</summary>
    public class ST_GMP_PAIR_RESP
    {
        public string szEcrSerialNumber;
        public string szProcOrderNumber;
    }

    /// <summary>A message printed on the receipt.</summary>
    public class ST_USER_MESSAGE
    {
        public uint flag;
        public string message;
        public int len;
    }

    /// <summary>Parameters of a function report.</summary>
    public class ST_FUNCTION_PARAMETERS
    {
        public ST_PASSWORD Password;
    }

    /// <summary>Passwords a function report is run with.</summary>
    public struct ST_PASSWORD
    {
        public string supervisor;
    }
}
