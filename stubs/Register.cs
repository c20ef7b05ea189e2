/*
 * Stand-in for the fiscal register that the SDK drives (no real register can be had here): one
 * in-process register session with its settings, its open transaction, the day's totals and a
 * printer that writes each printed element as a line on standard output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using NorsaVio.IngenicoApi.Service;

namespace Ingenico.GMP.TechCert
{
    /// <summary>The register's open transaction.</summary>
    internal class Transaction
    {
        public ulong Handle;
        public TTicketType? Type;
        public ulong OptionFlags;
        public ETransactionFlags Flags;
        public List<ST_SALEINFO> Items = new List<ST_SALEINFO>();
        public long ReceiptAdjustment;
        public List<ST_PAYMENT> Payments = new List<ST_PAYMENT>();
        public uint KasaAvansAmount;
        public ST_INVIOCE_INFO Invoice;
        public string Customer;
        public bool Voided;
        public ushort PrinterLines;

        public long Total => Items.Sum(x => (long)x.amount) + ReceiptAdjustment;
        public uint Paid => (uint)Payments.Sum(x => (long)x.payAmount);
    }

    /// <summary>The register itself: session, settings, transaction, day's totals and printer.</summary>
    internal static class Register
    {
        public static List<string> Interfaces = new List<string>();
        public static bool Paired;
        public static Transaction Open;
        public static ulong LastHandle;
        public static ulong LastUniqueId;
        public static ushort ZNo = 1;
        public static Dictionary<TTicketType, long[]> TicketTotals = new Dictionary<TTicketType, long[]>();
        public static Dictionary<uint, long> PaymentTotals = new Dictionary<uint, long>();
        public static long[] VoidTotals = new long[2];

        public const string Brand = "NORSAVIO", Model = "STAND-IN OKC", Serial = "SI0000000001";

        public static ushort[] TaxRates = { 0, 100, 800, 1000, 1800, 2000, 2600, 4000 };

        public static ST_DEPARTMENT[] Departments = Enumerable.Range(1, 12).Select(i => new ST_DEPARTMENT
        {
            szDeptName = "KISIM " + i,
            u8TaxIndex = (byte)((i - 1) % 8),
            u64Limit = 10000000,
            iUnitType = EItemUnitTypes.ITEM_NUMBER,
            iCurrencyType = ECurrency.CURRENCY_TL
        }).ToArray();

        public static (string Name, ushort BkmId, ushort AppId)[] Applications =
        {
            ("KREDI KARTI", 62, 1), ("BANKA KARTI", 64, 2), ("YEMEK KARTI", 900, 3)
        };

        /// <summary>Begins a fresh session with the given interfaces.</summary>
        public static void NewSession(IEnumerable<string> interfaces)
        {
            Interfaces = interfaces.ToList();
            Paired = false;
            Open = null;
            TicketTotals.Clear();
            PaymentTotals.Clear();
            VoidTotals = new long[2];
        }

        /// <summary>OK when the handle names the open transaction, else APP_ERR_GMP3_INVALID_HANDLE.</summary>
        public static uint Check(ulong hTrx)
        {
            return Open != null && Open.Handle == hTrx ? (uint)ErrEnum.DLL_RETCODE_OK : (uint)ErrEnum.APP_ERR_GMP3_INVALID_HANDLE;
        }

        /// <summary>Prints one line.</summary>
        public static void Print(string line)
        {
            if (Open != null) Open.PrinterLines++;
            Console.WriteLine("[OKC] " + line);
        }

        /// <summary>
        /// Marks a part of the receipt as printed, which the caller then prints; a part already
        /// printed answers APP_ERR_ALREADY_DONE.
        /// </summary>
        public static uint PrintPart(ulong hTrx, ETransactionFlags part)
        {
            uint result = Check(hTrx);
            if (result != 0) return result;
            if ((Open.Flags & part) != 0) return (uint)ErrEnum.APP_ERR_ALREADY_DONE;
            Open.Flags |= part;
            return result;
        }

        /// <summary>Hundredths as text with two decimals.</summary>
        public static string Amount(long hundredths)
        {
            return (hundredths / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>Fills the ticket from the open transaction, all in one read.</summary>
        public static void Fill(ST_TICKET ticket)
        {
            Transaction t = Open;
            ticket.ticketType = (byte)(t.Type ?? 0);
            ticket.TransactionFlags = (uint)t.Flags;
            ticket.TotalReceiptAmount = (uint)t.Total;
            ticket.TotalReceiptPayment = t.Paid;
            ticket.KasaAvansAmount = t.KasaAvansAmount;
            ticket.SaleInfo = t.Items.ToArray();
            ticket.stPayment = t.Payments.ToArray();
            ticket.totalNumberOfItems = ticket.numberOfItemsInThis = (ushort)t.Items.Count;
            ticket.totalNumberOfPayments = ticket.numberOfPaymentsInThis = (ushort)t.Payments.Count;
            ticket.totalNumberOfPrinterLines = ticket.numberOfPrinterLinesInThis = t.PrinterLines;
        }

        /// <summary>Checks the handle and fills the ticket when the result is OK.</summary>
        public static uint Filled(uint result, ST_TICKET ticket)
        {
            if (result == 0) Fill(ticket);
            return result;
        }

        /// <summary>Changes an item (0-based) or, for 0xFFFF, the receipt by an amount in hundredths.</summary>
        public static uint Change(ulong hTrx, ushort itemNo, long amount, string message, ST_TICKET ticket)
        {
            uint result = Check(hTrx);
            if (result != 0) return result;
            if (itemNo == 0xFFFF)
                Open.ReceiptAdjustment += amount;
            else if (itemNo < Open.Items.Count)
                Open.Items[itemNo].amount = (uint)(Open.Items[itemNo].amount + amount);
            else
                return (uint)ErrEnum.APP_ERR_GMP3_ITEM_NOT_AVAILABLE;
            Print((message ?? "") + " " + Amount(amount) + (itemNo == 0xFFFF ? " (FİŞ)" : " (SATIR " + (itemNo + 1) + ")"));
            return Filled(result, ticket);
        }

        /// <summary>
        /// Changes an item or the receipt by a percentage of it, writing the amount back; sign is
        /// 1 to add and -1 to take.
        /// </summary>
        public static uint ChangePercent(ulong hTrx, ushort itemNo, byte rate, int sign, string message, ST_TICKET ticket, ref int amount)
        {
            uint result = Check(hTrx);
            if (result != 0) return result;
            long bas = itemNo == 0xFFFF ? Open.Total : itemNo < Open.Items.Count ? Open.Items[itemNo].amount : 0;
            amount = (int)(bas * rate / 100);
            return Change(hTrx, itemNo, sign * amount, message + " %" + rate, ticket);
        }

        /// <summary>Writes a prepared command's name and arguments into the buffer.</summary>
        public static int Prepare(byte[] buffer, int bufferLen, string name, params object[] args)
        {
            byte[] text = Encoding.UTF8.GetBytes(name + "(" + string.Join(",", args) + ")");
            int len = Math.Min(text.Length, bufferLen);
            Array.Copy(text, buffer, len);
            return len;
        }
    }
}
