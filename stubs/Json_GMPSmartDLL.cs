/*
 * Stand-in for the fiscal register's SDK (the real .NET wrapper can't be had here): the calls that
 * pass structures, done on the in-process register in Register.cs. Each call that fills an
 * ST_TICKET fills it from the open transaction as FP3_GetTicket does.
 */
using System;
using System.Globalization;
using System.Linq;
using NorsaVio.IngenicoApi.Service;

namespace Ingenico.GMP.TechCert
{
    /// <summary>The SDK's calls that pass structures.</summary>
    public static class Json_GMPSmartDLL
    {
        /// <summary>Fills the echo with the register's brand, model and serial.</summary>
        public static uint FP3_Echo(uint hInt, ref ST_ECHO echo, int timeout)
        {
            echo.brand = Register.Brand;
            echo.model = Register.Model;
            echo.serialNumber = Register.Serial;
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Pairs the register and fills the response; with a receipt open it is already paired and answers APP_ERR_ALREADY_DONE.</summary>
        public static uint FP3_StartPairingInit(uint hInt, ref ST_GMP_PAIR pair, ref ST_GMP_PAIR_RESP response, int timeout)
        {
            if (Register.Open != null) return (uint)ErrEnum.APP_ERR_ALREADY_DONE;
            Register.Paired = true;
            response.szEcrSerialNumber = Register.Serial;
            response.szProcOrderNumber = pair.szProcOrderNumber;
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Fills the ticket from the open transaction.</summary>
        public static uint FP3_GetTicket(uint hInt, ulong hTrx, ref ST_TICKET ticket, int timeout)
        {
            return Register.Filled(Register.Check(hTrx), ticket);
        }

        /// <summary>Adds a line of amount x count / 10^countPrecition to a receipt whose header is printed.</summary>
        public static uint FP3_ItemSale(uint hInt, ulong hTrx, ref ST_ITEM item, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            if (Register.Open.Type == null) return (uint)ErrEnum.APP_ERR_TICKET_HEADER_NOT_PRINTED;
            if (item.deptIndex >= Register.Departments.Length) return (uint)ErrEnum.APP_ERR_GMP3_OKC_KISIM_UNKNOWN;
            decimal count = item.count / (decimal)Math.Pow(10, item.countPrecition);
            uint amount = (uint)Math.Round(item.amount * count, MidpointRounding.AwayFromZero);
            Register.Open.Items.Add(new ST_SALEINFO { name = item.name, amount = amount });
            Register.Print(item.name + " " + count.ToString("F" + item.countPrecition, CultureInfo.InvariantCulture) + " " + (EItemUnitTypes)item.unitType + " x " + Register.Amount(item.amount) + " = " + Register.Amount(amount));
            return Register.Filled(result, ticket);
        }

        /// <summary>Adds an amount to an item or, for 0xFFFF, to the receipt.</summary>
        public static uint FP3_Plus(uint hInt, ulong hTrx, int amount, string message, ref ST_TICKET ticket, ushort itemNo, int timeout)
        {
            return Register.Change(hTrx, itemNo, amount, message, ticket);
        }

        /// <summary>Takes an amount from an item or, for 0xFFFF, from the receipt.</summary>
        public static uint FP3_Minus(uint hInt, ulong hTrx, int amount, string message, ref ST_TICKET ticket, ushort itemNo, int timeout)
        {
            return Register.Change(hTrx, itemNo, -amount, message, ticket);
        }

        /// <summary>Adds a percentage of an item or of the receipt, writing the amount back.</summary>
        public static uint FP3_Inc(uint hInt, ulong hTrx, byte rate, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, int timeout)
        {
            return Register.ChangePercent(hTrx, itemNo, rate, 1, message, ticket, ref amount);
        }

        /// <summary>Takes a percentage of an item or of the receipt, writing the amount back.</summary>
        public static uint FP3_Dec(uint hInt, ulong hTrx, byte rate, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, int timeout)
        {
            return Register.ChangePercent(hTrx, itemNo, rate, -1, message, ticket, ref amount);
        }

        /// <summary>Stores the invoice data on the transaction; refused on a receipt whose header is of another type.</summary>
        public static uint FP3_SetInvoice(uint hInt, ulong hTrx, ref ST_INVIOCE_INFO invoice, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            if (Register.Open.Type != null && Register.Open.Type != TTicketType.TInvoice) return (uint)ErrEnum.APP_ERR_INVOICE_NOT_ALLOWED;
            Register.Open.Invoice = invoice;
            Register.Open.Flags |= ETransactionFlags.FLG_XTRANS_INVOICE_PARAMETERS_SET;
            return Register.Filled(result, ticket);
        }

        /// <summary>Sets the advance amount and the customer on the transaction.</summary>
        public static uint Json_FP3_CustomerAvans(uint hInt, ulong hTrx, int amount, ref ST_TICKET ticket, string name, string vkn, string address, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            Register.Open.KasaAvansAmount = (uint)amount;
            Register.Open.Customer = name + " VKN " + vkn;
            return Register.Filled(result, ticket);
        }

        /// <summary>Records the payment on the transaction.</summary>
        public static uint FP3_Payment(uint hInt, ulong hTrx, ref ST_PAYMENT_REQUEST request, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            Register.Open.Payments.Add(new ST_PAYMENT
            {
                typeOfPayment = request.typeOfPayment,
                subtypeOfPayment = request.subtypeOfPayment,
                payAmount = request.payAmount,
                bankBkmId = request.bankBkmId,
                numberOfinstallments = request.numberOfinstallments
            });
            return Register.Filled(result, ticket);
        }

        /// <summary>Removes the payment at the index and its amount.</summary>
        public static uint FP3_VoidPayment(uint hInt, ulong hTrx, ushort index, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            if (index >= Register.Open.Payments.Count) return (uint)ErrEnum.APP_ERR_GMP3_PAYMENT_CAN_NOT_VOID;
            ST_PAYMENT payment = Register.Open.Payments[index];
            Register.Open.Payments.RemoveAt(index);
            Register.Print("ÖDEME İPTAL " + payment.typeOfPayment.ToString("X4") + " " + Register.Amount(payment.payAmount));
            return Register.Filled(result, ticket);
        }

        /// <summary>Voids the receipt; refused while payments are on it.</summary>
        public static uint FP3_VoidAll(uint hInt, ulong hTrx, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            if (Register.Open.Payments.Count > 0) return (uint)ErrEnum.APP_ERR_PAYMENT_FOUND;
            Register.Open.Voided = true;
            Register.Print("FİŞ İPTAL " + Register.Amount(Register.Open.Total));
            return Register.Filled(result, ticket);
        }

        /// <summary>Prints the messages.</summary>
        public static uint FP3_PrintUserMessage(uint hInt, ulong hTrx, ref ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            for (int i = 0; i < count; i++) Register.Print(messages[i].message);
            return Register.Filled(result, ticket);
        }

        /// <summary>Fills the tax rates from the index, up to max, and says how many.</summary>
        public static uint FP3_GetTaxRates_Ex(uint hInt, byte index, ref int options, ref int count, ref ST_TAX_RATE[] rates, int max)
        {
            count = Math.Min(max, Register.TaxRates.Length - index);
            for (int i = index; i < index + count; i++) rates[i] = new ST_TAX_RATE { taxRate = Register.TaxRates[i] };
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Fills the departments from the index, up to max and at most six a call, and says how many.</summary>
        public static uint FP3_GetDepartments_Ex(uint hInt, byte index, ref int groupCount, ref int count, ref ST_DEPARTMENT[] departments, int max)
        {
            count = Math.Min(Math.Min(max, 6), Register.Departments.Length - index);
            for (int i = index; i < index + count; i++) departments[i] = Copy(Register.Departments[i]);
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Stores the departments given.</summary>
        public static uint FP3_SetDepartments(uint hInt, ref ST_DEPARTMENT[] departments, int count, string password)
        {
            for (int i = 0; i < count; i++) Register.Departments[i] = Copy(departments[i]);
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Fills the payment applications, the rest of the array with empty entries, and their counts.</summary>
        public static uint FP3_GetPaymentApplicationInfo(uint hInt, ref byte numberOfRead, ref byte numberOfTotal, ref ST_PAYMENT_APPLICATION_INFO[] applications, int max)
        {
            var apps = Register.Applications;
            for (int i = 0; i < max; i++)
                applications[i] = i < apps.Length
                    ? new ST_PAYMENT_APPLICATION_INFO { name = System.Text.Encoding.UTF8.GetBytes(apps[i].Name), u16BKMId = apps[i].BkmId, u16AppId = apps[i].AppId }
                    : new ST_PAYMENT_APPLICATION_INFO { name = new byte[0] };
            numberOfRead = (byte)Math.Min(apps.Length, max);
            numberOfTotal = (byte)apps.Length;
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>
        /// Function 2, the Z report: refused while a receipt is open; else prints the Z number and
        /// the day's counts and totals, zeroes them and moves the Z number on.
        /// </summary>
        public static uint FP3_FunctionReports(uint hInt, int function, ref ST_FUNCTION_PARAMETERS parameters, int timeout)
        {
            if (function != 2) return (uint)ErrEnum.APP_ERR_GMP3_NO_FUNCTION;
            if (Register.Open != null) return (uint)ErrEnum.APP_ERR_GMP3_TRANSACTION_IS_ACTIVE;
            Register.Print("Z RAPORU NO " + Register.ZNo);
            foreach (var type in Register.TicketTotals)
                Register.Print(type.Key + " ADET " + type.Value[0] + " TOPLAM " + Register.Amount(type.Value[1]));
            foreach (var payment in Register.PaymentTotals)
                Register.Print("ÖDEME " + payment.Key.ToString("X4") + " TOPLAM " + Register.Amount(payment.Value));
            Register.Print("İPTAL ADET " + Register.VoidTotals[0] + " TOPLAM " + Register.Amount(Register.VoidTotals[1]));
            Register.Print("GÜNLÜK TOPLAM " + Register.Amount(Register.TicketTotals.Values.Sum(x => x[1])));
            Register.TicketTotals.Clear();
            Register.PaymentTotals.Clear();
            Register.VoidTotals = new long[2];
            Register.ZNo++;
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_ItemSale(byte[] buffer, int bufferLen, ref ST_ITEM item)
        {
            return Register.Prepare(buffer, bufferLen, "ItemSale", item.name, item.amount, item.count, item.countPrecition, item.deptIndex);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Payment(byte[] buffer, int bufferLen, ref ST_PAYMENT_REQUEST request)
        {
            return Register.Prepare(buffer, bufferLen, "Payment", request.typeOfPayment, request.payAmount);
        }

        private static ST_DEPARTMENT Copy(ST_DEPARTMENT d)
        {
            return new ST_DEPARTMENT { szDeptName = d.szDeptName, u8TaxIndex = d.u8TaxIndex, u64Price = d.u64Price, u64Limit = d.u64Limit, iUnitType = d.iUnitType, iCurrencyType = d.iCurrencyType, bLuchVoucher = d.bLuchVoucher };
        }
    }
}
