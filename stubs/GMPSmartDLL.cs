/*
 * Stand-in for the fiscal register's SDK (the real native DLL can't be had here): the session,
 * transaction and print calls, done on the in-process register in Register.cs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using NorsaVio.IngenicoApi.Service;

namespace Ingenico.GMP.TechCert
{
    /// <summary>The SDK's plain calls.</summary>
    public static class GMPSmartDLL
    {
        /// <summary>Reads the interfaces from the file and begins a fresh register session.</summary>
        public static uint SetXmlFilePath(string path)
        {
            Register.NewSession(XDocument.Load(path).Descendants("Interface").Select(x => (string)x.Attribute("ID")));
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Writes one non-zero handle per interface, up to max, and says how many.</summary>
        public static uint FP3_GetInterfaceHandleList(uint[] list, uint max)
        {
            uint count = Math.Min((uint)Register.Interfaces.Count, max);
            for (uint i = 0; i < count; i++) list[i] = i + 1;
            return count;
        }

        /// <summary>Writes the interface's ID text.</summary>
        public static uint FP3_GetInterfaceID(uint hInt, byte[] id, uint len)
        {
            byte[] text = Encoding.UTF8.GetBytes(Register.Interfaces[(int)hInt - 1]);
            Array.Copy(text, id, Math.Min(text.Length, (int)len - 1));
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Opens a transaction; one already open is answered with its handle and APP_ERR_ALREADY_DONE.</summary>
        public static uint FP3_Start(uint hInt, ref ulong hTrx, byte isBackground, byte[] uniqueId, int uniqueIdLen, byte[] tsmSign, int tsmSignLen, byte[] userData, int userDataLen, int timeout)
        {
            if (!Register.Paired) return (uint)ErrEnum.DLL_RETCODE_PAIRING_REQUIRED;
            if (Register.Open != null)
            {
                hTrx = Register.Open.Handle;
                return (uint)ErrEnum.APP_ERR_ALREADY_DONE;
            }
            Register.Open = new Transaction { Handle = ++Register.LastHandle };
            hTrx = Register.Open.Handle;
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Prints the header with the ticket type, and an invoice's number and tax number.</summary>
        public static uint FP3_TicketHeader(uint hInt, ulong hTrx, TTicketType ticketType, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            if (Register.Open.Type != null) return (uint)ErrEnum.APP_ERR_TICKET_HEADER_ALREADY_PRINTED;
            Register.Open.Type = ticketType;
            Register.Open.Flags |= ETransactionFlags.FLG_XTRANS_TICKET_HEADER_PRINTED;
            ST_INVIOCE_INFO invoice = Register.Open.Invoice;
            Register.Print(Register.Brand + " " + Register.Serial + " " + ticketType
                + (invoice == null ? "" : " FATURA NO " + GMP_Tools.GetStringFromBytes(invoice.no) + " VKN " + GMP_Tools.GetStringFromBytes(invoice.vk_no)));
            return result;
        }

        /// <summary>Stores the option flags set and cleared, and writes them back.</summary>
        public static uint FP3_OptionFlags(uint hInt, ulong hTrx, ref ulong optionFlags, ulong flagsToSet, ulong flagsToClear, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            Register.Open.OptionFlags = (Register.Open.OptionFlags | flagsToSet) & ~flagsToClear;
            optionFlags = Register.Open.OptionFlags;
            return result;
        }

        /// <summary>Prints the total and each payment.</summary>
        public static uint FP3_PrintTotalsAndPayments(uint hInt, ulong hTrx, int timeout)
        {
            uint result = Register.PrintPart(hTrx, ETransactionFlags.FLG_XTRANS_TICKET_TOTALS_AND_PAYMENTS_PRINTED);
            if (result != 0) return result;
            Transaction t = Register.Open;
            if (t.Customer != null) Register.Print("MÜŞTERİ " + t.Customer + " AVANS " + Register.Amount(t.KasaAvansAmount));
            Register.Print("TOPLAM " + Register.Amount(t.Total));
            foreach (ST_PAYMENT p in t.Payments)
                Register.Print("ÖDEME " + p.typeOfPayment.ToString("X4") + " " + Register.Amount(p.payAmount));
            return result;
        }

        /// <summary>Prints what was paid and the change.</summary>
        public static uint FP3_PrintBeforeMF(uint hInt, ulong hTrx, int timeout)
        {
            uint result = Register.PrintPart(hTrx, ETransactionFlags.FLG_XTRANS_TICKET_FOOTER_BEFORE_MF_PRINTED);
            if (result != 0) return result;
            long due = Register.Open.KasaAvansAmount > 0 ? Register.Open.KasaAvansAmount : Register.Open.Total;
            Register.Print("ÖDENEN " + Register.Amount(Register.Open.Paid) + " PARA ÜSTÜ " + Register.Amount(Register.Open.Paid - due));
            return result;
        }

        /// <summary>Prints the fiscal end.</summary>
        public static uint FP3_PrintMF(uint hInt, ulong hTrx, int timeout)
        {
            uint result = Register.PrintPart(hTrx, ETransactionFlags.FLG_XTRANS_TICKET_FOOTER_MF_PRINTED);
            if (result != 0) return result;
            Register.Print("MALİ BELGE Z NO " + Register.ZNo + " İŞLEM " + hTrx);
            return result;
        }

        /// <summary>
        /// Ends the transaction: a fiscally ended one goes into the day's totals by ticket type and
        /// payment type, a voided one into the void total.
        /// </summary>
        public static uint FP3_Close(uint hInt, ulong hTrx, int timeout)
        {
            uint result = Register.Check(hTrx);
            if (result != 0) return result;
            Transaction t = Register.Open;
            if ((t.Flags & ETransactionFlags.FLG_XTRANS_TICKET_FOOTER_MF_PRINTED) != 0)
            {
                TTicketType type = t.Type ?? TTicketType.TProcessSale;
                if (!Register.TicketTotals.ContainsKey(type)) Register.TicketTotals[type] = new long[2];
                Register.TicketTotals[type][0]++;
                Register.TicketTotals[type][1] += t.KasaAvansAmount > 0 ? t.KasaAvansAmount : t.Total;
                foreach (ST_PAYMENT p in t.Payments)
                    Register.PaymentTotals[p.typeOfPayment] = Register.PaymentTotals.GetValueOrDefault(p.typeOfPayment) + p.payAmount;
            }
            else if (t.Voided)
            {
                Register.VoidTotals[0]++;
                Register.VoidTotals[1] += t.Total;
            }
            Register.Open = null;
            return result;
        }

        /// <summary>Writes a new id on each call.</summary>
        public static uint GenerateUniqueID(byte[] id)
        {
            byte[] text = Encoding.UTF8.GetBytes((++Register.LastUniqueId).ToString("D16"));
            Array.Copy(text, id, Math.Min(text.Length, id.Length - 1));
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Writes the SDK's own text for the code: its ErrEnum member name.</summary>
        public static uint GetErrorMessage(uint errorCode, byte[] message)
        {
            byte[] text = Encoding.UTF8.GetBytes(Enum.GetName(typeof(ErrEnum), errorCode) ?? "");
            Array.Copy(text, message, Math.Min(text.Length, message.Length - 1));
            return (uint)ErrEnum.DLL_RETCODE_OK;
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_VoidAll(byte[] buffer, int bufferLen)
        {
            return Register.Prepare(buffer, bufferLen, "VoidAll");
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Close(byte[] buffer, int bufferLen)
        {
            return Register.Prepare(buffer, bufferLen, "Close");
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Plus(byte[] buffer, int bufferLen, int amount, ushort itemNo)
        {
            return Register.Prepare(buffer, bufferLen, "Plus", amount, itemNo);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Minus(byte[] buffer, int bufferLen, int amount, ushort itemNo)
        {
            return Register.Prepare(buffer, bufferLen, "Minus", amount, itemNo);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Inc(byte[] buffer, int bufferLen, byte rate, ushort itemNo)
        {
            return Register.Prepare(buffer, bufferLen, "Inc", rate, itemNo);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_Dec(byte[] buffer, int bufferLen, byte rate, ushort itemNo)
        {
            return Register.Prepare(buffer, bufferLen, "Dec", rate, itemNo);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_KasaAvans(byte[] buffer, int bufferLen, int amount, string name, string vkn, string address)
        {
            return Register.Prepare(buffer, bufferLen, "KasaAvans", amount, name, vkn, address);
        }

        /// <summary>Batch mode: writes the command into the buffer and returns its length.</summary>
        public static int prepare_VoidPayment(byte[] buffer, int bufferLen, ushort index)
        {
            return Register.Prepare(buffer, bufferLen, "VoidPayment", index);
        }
    }
}
