/*
 * Drives a fiscal cash register through the GMPSmartDLL and Json_GMPSmartDLL wrappers and turns
 * every device return code into a MethodResult through HandleErrorCode. The constructor picks the
 * first connected interface, and Start pairs with the device. Sales flow through FisGonder, which
 * opens a transaction lazily in StartTicket and adds lines and discounts to it. Payments flow
 * through OdemeGonder into GetPayment, which prints and closes the receipt once it is fully paid.
 * All methods share one static active transaction handle, where zero means no open receipt. In
 * BatchMode most operations only prepare command buffers instead of calling the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ingenico.GMP.TechCert;
using System.IO;
using System.Reflection;

using NorsaVio.IngenicoApi.Dto.Extensions;
using NorsaVio.IngenicoApi.Dto;
using NorsaVio.IngenicoApi.Dto.Yazarkasa;
using NorsaVio.IngenicoApi.Dto.Enums;

namespace NorsaVio.IngenicoApi.Service
{
    /// <summary>
    /// OKC ile iletişimi sağlayan servis sınıfıdır.
    /// </summary>
    public class IngenicoOkcService : IYazarkasaService
    {

        /// <summary>
        /// Selects how the operations behave. In SingleMode each call goes to the device at once;
        /// in BatchMode the methods call the prepare_* functions and pass the buffer to
        /// AddIntoCommandBatch instead.
        /// </summary>
        public enum Modes
        {
            SingleMode = 0,
            BatchMode = 1
        }

        /// <summary>
        /// Defaults to SingleMode, the first enum value, until a caller sets it; every device
        /// operation below checks it before talking to the register.
        /// </summary>
        public Modes Mode { get; set; }

        /// <summary>
        /// Static, so every instance talks to the same interface; the constructor sets it to the
        /// first handle found, and the whole class then uses it in every SDK call.
        /// </summary>
        public static UInt32 CurrentInterface;
        /// <summary>
        /// Static and shared by all instances; zero means no receipt is open. StartTicket,
        /// SatisFaturasi and MusteriAvans test it against zero before starting a new transaction.
        /// </summary>
        public static UInt64 ActiveTransactionHandle;

        /// <summary>
        /// Instance-level view of the static handle; reads and writes go straight to
        /// ActiveTransactionHandle, so setting it on one instance changes it for all.
        /// </summary>
        public UInt64 ACTIVE_TRX_HANDLE
        {
            get { return ActiveTransactionHandle; }
            set { ActiveTransactionHandle = value; }
        }

        /// <summary>
        /// Filled once by the constructor; Handle is display text such as eight hex digits, a dash
        /// and the interface ID, and Tag holds the raw handle that is compared in AddTrxHandles and
        /// DeleteTrxHandles.
        /// </summary>
        private List<InterfaceHandle> HandleList = new List<InterfaceHandle>();
        private List<string> ErrorList = new List<string>();
        public Byte isBackground = 0;  // 0 is normal, can not be change for now
        public bool Started { get; set; }

        /// <summary>
        /// Its values 0 to 3 are turned one by one into subtypeOfPayment 0x00 to 0x03 in
        /// KrediKarti.
        /// </summary>
        enum PaymentType : byte
        {
            SELECT_TRANSACTION_TYPE_ON_DEVICE = 0,
            SALE,
            INSTALMENT_SALE,
            BONUS_SALE
        };

        /// <summary>
        /// Points the SDK at GMP.XML beside the running assembly, lists up to 20 interface handles,
        /// records each with its ID text, and makes the first one current; if no interface is
        /// found, HandleList[0] throws and the service cannot be built.
        /// </summary>
        public IngenicoOkcService()
        {
            string exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            GMPSmartDLL.SetXmlFilePath(Path.Combine(exeFolder, @"GMP.XML"));

            // The SDK fills at most 20 entries and returns how many it wrote, so the loop below
            // reads only ListSize of them.
            UInt32[] interfaceList = new UInt32[20];
            TransactionUniqueIdList = new Dictionary<uint, byte[]>();

            UInt32 ListSize = GMPSmartDLL.FP3_GetInterfaceHandleList(interfaceList, 20);

            for (UInt32 i = 0; i < ListSize; i++)
            {
                byte[] InterfaceId = new byte[64];
                GMPSmartDLL.FP3_GetInterfaceID(interfaceList[i], InterfaceId, (UInt32)InterfaceId.Length);
                // X8 pads the handle to eight hex digits, so handle 0x1A gives "0000001A-"
                // followed by the decoded interface ID.
                var str = interfaceList[i].ToString("X8") + "-" + GMP_Tools.SetEncoding(InterfaceId);
                HandleList.Add(new InterfaceHandle() { Handle = str, Tag = interfaceList[i] });
            }

            pairingResp = new ST_GMP_PAIR_RESP();

            CurrentInterface = HandleList[0].Tag;
        }
        /// <summary>
        /// Case is ignored because of ToLower; any unit text not listed, including "m", maps to
        /// ITEM_NUMBER, and a null name throws.
        /// </summary>
        private EItemUnitTypes GetBirim(string birimAdi)
        {
            switch (birimAdi.ToLower())
            {
                case "adet": return EItemUnitTypes.ITEM_NUMBER;
                case "cm": return EItemUnitTypes.ITEM_SANTIMETRE;
                case "cm2": return EItemUnitTypes.ITEM_SANTIMETREKARE;
                case "cm3": return EItemUnitTypes.ITEM_SANTIMETREKUP;
                case "dm": return EItemUnitTypes.ITEM_DESIMETRE;
                case "dm2": return EItemUnitTypes.ITEM_DESIMETREKARE;
                case "dm3": return EItemUnitTypes.ITEM_DESIMETREKUP;
                case "dönüm": return EItemUnitTypes.ITEM_DONUM;
                case "gram": return EItemUnitTypes.ITEM_GRAM;
                case "kg": return EItemUnitTypes.ITEM_KILOGRAM;
                case "kilogram": return EItemUnitTypes.ITEM_KILOGRAM;
                case "km": return EItemUnitTypes.ITEM_KILOMETRE;
                case "litre": return EItemUnitTypes.ITEM_LITRE;
                case "m2": return EItemUnitTypes.ITEM_METREKARE;
                case "m3": return EItemUnitTypes.ITEM_METREKUP;
                case "miligram": return EItemUnitTypes.ITEM_MILIGRAM;
                case "mm": return EItemUnitTypes.ITEM_MILIMETRE;
                case "mm2": return EItemUnitTypes.ITEM_MILIMETREKARE;
                case "mm3": return EItemUnitTypes.ITEM_MILIMETREKUP;
                case "mt": return EItemUnitTypes.ITEM_METRE;
                case "ton": return EItemUnitTypes.ITEM_TON;
                default: return EItemUnitTypes.ITEM_NUMBER;
            }
        }

        /// <summary>
        /// Parses the hex string two digits at a time into bytes in reverse order, so "FF8A89"
        /// yields 89 8A FF. For an odd-length string the last digit is dropped, which is why
        /// callers pad to an even length first. Out_byteArr must hold at least s.Length/2 bytes.
        /// </summary>
        private void StringToByteArray(String s, byte[] Out_byteArr, ref int Out_byteArrLen)
        {
            byte[] hexArray = new byte[s.Length / 2];

            for (int i = 0; i < hexArray.Length; i++)
            {
                string str = s.Substring((i * 2), 2);
                hexArray[hexArray.Length - 1 - i] = Convert.ToByte(str, 16);
            }

            Out_byteArrLen = hexArray.Length;
            Array.Copy(hexArray, 0, Out_byteArr, 0, hexArray.Length);
        }

        /// <summary>
        /// Lays out a command as four bytes of type, two bytes of length and then the data, with
        /// type and length both in reverse byte order. For commandType 0xFF8A89 the first four
        /// bytes are 89 8A FF 00.
        /// </summary>
        private void AddIntoCommandBatch(string commandName, int commandType, byte[] buffer, int bufferLen)
        {
            byte[] commandByte = new byte[bufferLen + 6];
            byte[] commandTypeByte = new byte[4];
            int byteArrLen = 0;
            StringToByteArray(commandType.ToString("X2"), commandTypeByte, ref byteArrLen);
            Buffer.BlockCopy(commandTypeByte, 0, commandByte, 0, 4);
            byte[] commandLength = new byte[2];
            int byteArrLength = 0;
            // X2 gives as many digits as the value needs, so a length of 300 gives "12C". It is
            // padded to "012C" so that StringToByteArray keeps the high digit and writes 2C 01.
            var commandLengthStr = bufferLen.ToString("X2");
            if (commandLengthStr.Length % 2 == 1)
                commandLengthStr = "0" + commandLengthStr;
            StringToByteArray(commandLengthStr, commandLength, ref byteArrLength);
            Buffer.BlockCopy(commandLength, 0, commandByte, 4, 2);
            Buffer.BlockCopy(buffer, 0, commandByte, 6, bufferLen); //data;
        }

        /// <summary>
        /// Zeroes the 24 stored bytes for the interface; when there is no entry it does nothing.
        /// </summary>
        private void ClearTransactionUniqueId(uint InterfaceHandle)
        {
            if (TransactionUniqueIdList.ContainsKey(InterfaceHandle))
            {
                Array.Clear(TransactionUniqueIdList[InterfaceHandle], 0, 24);
            }
        }
        /// <summary>
        /// Cancels the whole open receipt and ends the transaction. In single mode a failure in
        /// FP3_VoidAll returns before the close; only after both calls succeed does it forget the
        /// active handle and clear the unique id. In batch mode it queues the two prepared commands
        /// and reports success, because result stays 0.
        /// </summary>
        private MethodResult<bool> VoidAllAndClose()
        {
            uint result = 0;
            ST_TICKET ticket = new ST_TICKET();

            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = GMPSmartDLL.prepare_VoidAll(buffer, buffer.Length);
                AddIntoCommandBatch("prepare_VoidAll", 0xFF8A89, buffer, bufferLen);
                Array.Clear(buffer, 0, buffer.Length);
                bufferLen = 0;
                bufferLen = GMPSmartDLL.prepare_Close(buffer, buffer.Length);
                AddIntoCommandBatch("prepare_Close", 0xFF8A89, buffer, bufferLen);
            }
            else
            {
                // Uses the shared active handle, so it always acts on whatever receipt StartTicket
                // or SatisFaturasi last opened.
                result = Json_GMPSmartDLL.FP3_VoidAll(CurrentInterface, GetTransactionHandle(CurrentInterface), ref ticket, 100000);
                if (result != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
                result = GMPSmartDLL.FP3_Close(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);

                if (result != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
                DeleteTrxHandles(CurrentInterface, GetTransactionHandle(CurrentInterface));
                ClearTransactionUniqueId(CurrentInterface);
            }
            return HandleErrorCode<bool>(result);
        }

        /// <summary>
        /// Keyed by interface handle; each value is read and cleared as exactly 24 bytes, the
        /// length passed to FP3_Start as the unique id.
        /// </summary>
        Dictionary<UInt32, byte[]> TransactionUniqueIdList;
        ST_GMP_PAIR_RESP pairingResp;

        /// <summary>
        /// Stays null in this code, so every FP3_Start that takes it gets a null buffer with length
        /// 0.
        /// </summary>
        byte[] TsmSign = null;

        /// <summary>
        /// Returns the interface's stored 24-byte array itself, adding a zero-filled one when the
        /// interface has no entry, so the id FP3_Start writes into it is kept for the 2317
        /// recovery.
        /// </summary>
        private byte[] GetUniqueIdByInterface(UInt32 InterfaceHandle)
        {
            byte[] InterfaceHandleUniqueId = new byte[24];
            if (!TransactionUniqueIdList.TryAdd(InterfaceHandle, InterfaceHandleUniqueId))
            {
                InterfaceHandleUniqueId = TransactionUniqueIdList[InterfaceHandle];
            }

            return InterfaceHandleUniqueId;
        }
        /// <summary>
        /// Returns the code and a message. The Turkish text from ErrorHelper is preferred, and the
        /// DLL text is the fallback when that lookup throws or gives an empty string.
        /// </summary>
        private string[] GetErrorMessage(uint errorCode)
        {
            String errMessage = "";
            try
            {
                errMessage = ErrorHelper.GetErrorTurkishDescription((ErrEnum)errorCode);
            }
            catch (Exception) { }
            byte[] szMessage = new byte[256];
            GMPSmartDLL.GetErrorMessage(errorCode, szMessage);

            // The code is formatted as hex and left-padded to four characters, so 0 becomes "0000"
            // and 2317 (0x90D) becomes "090D".
            return new[] { errorCode.ToString("X2").PadLeft(4, '0'), !string.IsNullOrEmpty(errMessage) ? errMessage : GMP_Tools.SetEncoding(szMessage) };
        }

        /// <summary>
        /// Builds the MethodResult for any return code, and for code 2317 also tries to recover by
        /// starting a transaction again. Success depends only on the original errorCode, so a
        /// result made from 2317 is always a failure, even when the recovery works.
        /// </summary>
        private MethodResult<T> HandleErrorCode<T>(uint errorCode)
        {
            ulong transactionHandle = 0;
            string[] message = GetErrorMessage(errorCode);

            // On 2317 a new transaction is started with the stored unique id and becomes the
            // active handle. If that start returns 2080, the open ticket is reloaded, and the
            // message then describes the recovery result rather than the original code.
            if (errorCode == (uint)ErrEnum.APP_ERR_GMP3_INVALID_HANDLE)
            {
                uint res = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, TsmSign == null ? 0 : TsmSign.Length, null, 0, 10000);
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                if (res == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
                    res = ReloadTransaction();
                message = GetErrorMessage(res);
            }
            return new MethodResult<T>
            {
                ErrorCode = message != null ? message[0] : "",
                ErrorMessage = message != null ? message[1] : "",
                Success = errorCode == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)
            };
        }

        /// <summary>
        /// The parameter is ignored; every caller gets the single shared active handle.
        /// </summary>
        private UInt64 GetTransactionHandle(UInt32 InterfaceHandle)
        {
            return ACTIVE_TRX_HANDLE;
        }

        /// <summary>
        /// Sets option flags and reads the open ticket, then appends the bank payment error text of
        /// each payment in this chunk to ErrorList. Any failing step returns its code at once.
        /// </summary>
        private UInt32 ReloadTransaction()
        {
            UInt32 res = 0;
            ST_TICKET ticket = new ST_TICKET();
            UInt64 optionFlags = 0;

            res = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optionFlags, (0x00000001 | 0x00000002 | 0x00000004), 0x0, 100000);
            if (res != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK)) return res;

            res = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref ticket, 100000);
            if (res != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK)) return res;

            for (int i = 0; i < ticket.numberOfPaymentsInThis; ++i)
            {
                ErrorList.Add(ticket.stPayment[i].stBankPayment.stPaymentErrMessage.ErrorMsg);
            }
            return res;
        }
        /// <summary>
        /// Only the assignment to ACTIVE_TRX_HANDLE has an effect; the loop over HandleList changes
        /// nothing.
        /// </summary>
        private void AddTrxHandles(UInt32 hInt, UInt64 hTrx, byte IsBackGround)
        {
            ACTIVE_TRX_HANDLE = hTrx;

            foreach (var handle in HandleList)
            {
                if (handle.Tag == hInt)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the active handle only when both the interface and the transaction match the
        /// current ones, so closing an older handle leaves a newer active transaction alone.
        /// </summary>
        private void DeleteTrxHandles(UInt32 hInt, UInt64 hTrx)
        {
            foreach (var handle in HandleList)
            {
                if (handle.Tag == hInt)
                {
                    if (CurrentInterface == hInt && ACTIVE_TRX_HANDLE == hTrx)
                    {
                        ACTIVE_TRX_HANDLE = 0;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Opens a transaction and writes the ticket header only when no handle is active.
        /// Otherwise it returns 0 without any device call, which lets repeated SatisFisi calls add
        /// lines to the same open receipt.
        /// </summary>
        private UInt32 StartTicket(TTicketType ticketType)
        {
            ulong transactionHandle = 0;
            UInt32 result = 0;
            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                // A sale keeps the stored unique id from the previous transaction; every other
                // ticket type starts with a cleared id.
                if (ticketType != TTicketType.TProcessSale)
                    ClearTransactionUniqueId(CurrentInterface);
                var testData = new Byte[] { 0x74, 0x65, 0x73, 0x74, 0x64, 0x61, 0x74, 0x61 };
                result = GMPSmartDLL.FP3_Start(CurrentInterface, ref transactionHandle, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, TsmSign, TsmSign == null ? 0 : TsmSign.Length, testData, testData.Length, 10000);
                AddTrxHandles(CurrentInterface, transactionHandle, isBackground);
                // A start that returns 2080 voids and closes the open receipt, but result keeps
                // 2080, so the caller still sees a failure and must call again.
                if (result == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
                    VoidAllAndClose();
                else if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                    result = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), ticketType, 100000);
            }

            // On any failure, including a failed header, the transaction is closed and the handle
            // is forgotten only if the close succeeds, so the next StartTicket can begin again.
            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
            {
                ulong hTrx = GetTransactionHandle(CurrentInterface);
                UInt32 r = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx, 100000);
                if (r == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                {
                    DeleteTrxHandles(CurrentInterface, hTrx);
                }
            }
            return result;
        }

        /// <summary>
        /// The parameter hides the static CurrentInterface. A non-zero result may be either an
        /// FP3_OptionFlags error code or the masked TransactionFlags bit; a failed FP3_GetTicket
        /// gives 0.
        /// </summary>
        private UInt32 GetReceiptOptionFlags(UInt32 CurrentInterface)
        {
            UInt32 result = 0;
            UInt64 optionFlags = 0;
            ST_TICKET stTicket = new ST_TICKET();

            result = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref optionFlags, (0x00000001 | 0x00000002 | 0x00000004), 0x0, 100000);
            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return result;

            result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 100000);
            if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
            {
                // Keeps only the online invoice bit, so the value is either 0 or that bit.
                return stTicket.TransactionFlags & (uint)ETransactionFlags.FLG_XTRANS_ONLINE_INVOICE_PARAMETERS_SET;
            }
            return 0;
        }

        /// <summary>
        /// Copies the first str.Length bytes of the encoded text into arr and leaves the rest of
        /// arr as it was; arr must be at least that long or Array.Copy throws.
        /// </summary>
        private void CopyTextToByteArray(string str, ref byte[] arr, int arrLen)
        {
            arrLen = str.Length;
            Array.Copy(System.Text.Encoding.Default.GetBytes(str), 0, arr, 0, str.Length);
        }
        /// <summary>
        /// Unlike StringToByteArray, this keeps the byte order: "0A1B" becomes 0A 1B.
        /// </summary>
        private void ConvertStringToHexArray(string s, ref byte[] Out_byteArr, int byteArrLen)
        {
            byte[] hexArray = new byte[s.Length / 2];

            for (int i = 0; i < hexArray.Length; i++)
            {
                string str = s.Substring((i * 2), 2);
                hexArray[i] = Convert.ToByte(str, 16);
            }

            byteArrLen = hexArray.Length;
            Array.Copy(hexArray, 0, Out_byteArr, 0, hexArray.Length);
        }

        /// <summary>
        /// Treats amount as hundredths, so 12345 with CURRENCY_TL gives "123.45 TL" and 5 gives
        /// "0.05". CURRENCY_NONE adds no suffix and an unlisted currency adds " ?".
        /// </summary>
        public string formatAmount(UInt32 amount, ECurrency currency)
        {
            string amount_str;

            amount_str = string.Format("{0}.{1:00}", amount / 100, amount % 100);

            switch (currency)
            {
                case ECurrency.CURRENCY_DOLAR:
                    amount_str += " $";
                    break;

                case ECurrency.CURRENCY_EU:
                    amount_str += " €";
                    break;

                case ECurrency.CURRENCY_TL:
                    amount_str += " TL";
                    break;

                case ECurrency.CURRENCY_NONE:
                    break;

                default:
                    amount_str += " ?";
                    break;
            }
            return amount_str;
        }

        /// <summary>
        /// Sends the first payment request and, once the paid total reaches the amount due, prints
        /// totals, the message and the fiscal end, and closes the transaction. The numberOfPayments
        /// argument is not used; only stPaymentRequest[0] is sent.
        /// </summary>
        private MethodResult<bool> GetPayment(ST_PAYMENT_REQUEST[] stPaymentRequest, int numberOfPayments)
        {
            uint result = 0;
            ST_TICKET stTicket = new ST_TICKET();
            string remainingAmount = "";
            uint totalAmount;

            // Batch mode only queues the payment and returns success, because result is still 0.
            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = Json_GMPSmartDLL.prepare_Payment(buffer, buffer.Length, ref stPaymentRequest[0]);
                AddIntoCommandBatch("prepare_Payment", 0xFF8A89, buffer, bufferLen);
                return HandleErrorCode<bool>(result);
            }
            result = Json_GMPSmartDLL.FP3_Payment(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stPaymentRequest[0], ref stTicket, 100000);
            // The amount due starts as receipt total plus KatkiPayiAmount. Below, a non-zero
            // KasaAvansAmount replaces it, or failing that a non-zero invoiceAmount, so advances
            // and invoices are settled against their own totals.
            totalAmount = stTicket.TotalReceiptAmount + stTicket.KatkiPayiAmount;

            switch (result)
            {
                case (uint)ErrEnum.DLL_RETCODE_OK:
                    if (stPaymentRequest[0].numberOfinstallments > 0)
                    {
                        remainingAmount += string.Format("TAKSIT SAYISI : {0}", stPaymentRequest[0].numberOfinstallments);
                    }
                    if (stTicket.KasaAvansAmount > 0)
                    {
                        remainingAmount += string.Format("KASA AVANS TOTAL: {0}", formatAmount(stTicket.KasaAvansAmount, ECurrency.CURRENCY_TL));
                        totalAmount = stTicket.KasaAvansAmount;
                    }
                    else if (stTicket.invoiceAmount > 0)
                    {
                        remainingAmount += string.Format("INVOICE TOTAL : {0}", formatAmount(stTicket.invoiceAmount, ECurrency.CURRENCY_TL));
                        totalAmount = stTicket.invoiceAmount;
                    }
                    else if (stTicket.ticketType == (byte)TTicketType.TDirectCollection)
                    {
                        remainingAmount += string.Format("TOTAL : {0}", formatAmount(stTicket.stPayment[0].payAmount, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        remainingAmount += string.Format("TOTAL : {0}", formatAmount(stTicket.TotalReceiptAmount, ECurrency.CURRENCY_TL));
                    }
                    if (stTicket.CashBackAmount != 0)
                    {
                        remainingAmount += string.Format(Environment.NewLine + "CASHBACK : {0}", formatAmount(stTicket.CashBackAmount, ECurrency.CURRENCY_TL));
                    }
                    else if (stTicket.ticketType == (byte)TTicketType.TDirectCollection)
                    {
                        remainingAmount += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount(stTicket.KasaPaymentAmount, ECurrency.CURRENCY_TL));
                    }
                    else
                    {
                        remainingAmount += string.Format(Environment.NewLine + "REMAIN : {0}", formatAmount((stTicket.KasaPaymentAmount != 0) ? (stTicket.KasaPaymentAmount - stTicket.stPayment[0].payAmount) : (totalAmount - stTicket.TotalReceiptPayment), ECurrency.CURRENCY_TL));
                    }

                    // last payment has done
                    if (stTicket.TotalReceiptPayment >= totalAmount)
                    {
                        // Example: a 100.00 receipt is 10000 due. A first payment of 6000 leaves
                        // the receipt open. A second of 4000 brings TotalReceiptPayment to 10000,
                        // and this closing sequence runs. A 2080 return at either print step still
                        // lets the sequence go on.
                        result = GMPSmartDLL.FP3_PrintTotalsAndPayments(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);
                        if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK) || result == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
                        {
                            result = GMPSmartDLL.FP3_PrintBeforeMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);

                            // if error 2080, it has printed before.
                            if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK) || result == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
                            {
                                ST_USER_MESSAGE[] userMessage = new ST_USER_MESSAGE[1];
                                for (int i = 0; i < userMessage.Length; ++i)
                                {
                                    userMessage[i] = new ST_USER_MESSAGE();
                                }

                                userMessage[0].flag = 0x2010;
                                userMessage[0].message = "Yine Bekleriz";
                                userMessage[0].len = userMessage[0].message.Length;

                                result = Json_GMPSmartDLL.FP3_PrintUserMessage(CurrentInterface, GetTransactionHandle(CurrentInterface), ref userMessage, (ushort)userMessage.Length, ref stTicket, 100000);
                                // The result of FP3_PrintUserMessage is overwritten here, so only
                                // the fiscal end print decides whether the receipt gets closed.
                                result = GMPSmartDLL.FP3_PrintMF(CurrentInterface, GetTransactionHandle(CurrentInterface), 100000);

                                if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK) || result == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
                                {
                                    // The unique id is cleared before the close, so the next
                                    // transaction starts without it even if FP3_Close fails and
                                    // the handle stays active.
                                    ClearTransactionUniqueId(CurrentInterface);

                                    ulong hTrx = GetTransactionHandle(CurrentInterface);
                                    result = GMPSmartDLL.FP3_Close(CurrentInterface, hTrx, 100000);
                                    if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                                    {
                                        DeleteTrxHandles(CurrentInterface, hTrx);
                                    }
                                }
                            }
                        }
                    }
                    break;

                // For payment types 0x04 and 0x10, the error text and codes are read from the last
                // payment on the ticket; the checks before it guard against a ticket with no
                // payments.
                case (uint)ErrEnum.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_MORE_ERROR_CODE:
                    if (stTicket.totalNumberOfPayments != 0 && stTicket.stPayment[0] != null)
                    {
                        if (stPaymentRequest[0].typeOfPayment == 0x00000004 || stPaymentRequest[0].typeOfPayment == 0x00000010)
                        {
                            remainingAmount += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.ErrorCode);
                            remainingAmount += string.Format(Environment.NewLine + "{0}({1})", stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorMsg, stTicket.stPayment[stTicket.totalNumberOfPayments - 1].stBankPayment.stPaymentErrMessage.AppErrorCode);
                        }
                    }
                    break;

                // Needs no extra handling; like every other code it goes through HandleErrorCode
                // below.
                case (uint)ErrEnum.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_NO_MORE_ERROR_CODE:
                    break;
            }
            return HandleErrorCode<bool>(result);
        }

        /// <summary>
        /// The SDK writes the id into a 17-byte buffer, which is turned into text for
        /// BankPaymentUniqueId; the SDK return code is not checked.
        /// </summary>
        private String GenerateUniqueId()
        {
            Byte[] rrn_s = new Byte[17];

            GMPSmartDLL.GenerateUniqueID(rrn_s);
            return GMP_Tools.GetStringFromBytes(rrn_s);
        }

        private string getAppTypeName(UInt16 m_typeOfPayment)
        {
            if (m_typeOfPayment == 0)
            {
                return "";
            }
            switch ((EVasType)(m_typeOfPayment))
            {
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_ADISYON:
                    return "TYPE_ADISYON";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_IN_FLIGHT:
                    return "TYPE_IN_FLIGHT";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_INGENICO:
                    return "TYPE_INGENICO";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_OTHER:
                    return "TYPE_OTHER";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_AKTIFNOKTA:
                    return "TYPE_AKTIF."; //NOKTA
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_MOBIL_ODEME:
                    return "TYPE_MOBIL_ODEME";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_OTOPARK:
                    return "TYPE_OTOPARK";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_YEMEKCEKI:
                    return "TYPE_YEMEKCEKI";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_LOYALTY:
                    return "TYPE_LOYALTY";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_PAYMENT:
                    return "TYPE_ODEME";
                case EVasType.TLV_OKC_ASSIST_VAS_TYPE_ALL:
                    return "";
                default:
                    return "TYPE_UNKNOWN";
            }
        }

        /// <summary>
        /// Applies an amount or percentage change: m_type 0 is Plus, 1 is Minus, 2 is Inc and 3 is
        /// Dec. The receipt-level wrappers pass 0xFFFF as item number, the item wrappers a real
        /// line number.
        /// </summary>
        private MethodResult<bool> ItemProc(UInt16 m_itemNo, int changedAmount, int m_type, string message)
        {
            // If m_type is outside 0 to 3, no device call is made and this preset code goes to
            // HandleErrorCode as a failure.
            uint result = (uint)ErrEnum.DLL_RETCODE_FAIL;
            ST_TICKET stTicket = new ST_TICKET();

            // In batch mode the change is only queued and the result is success; the message text
            // is not part of the prepared command.
            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                if (m_type == 0)
                {
                    bufferLen = GMPSmartDLL.prepare_Plus(buffer, buffer.Length, changedAmount, m_itemNo);
                    AddIntoCommandBatch("prepare_Plus", 0xFF8A89, buffer, bufferLen);
                }
                else if (m_type == 1)
                {
                    bufferLen = GMPSmartDLL.prepare_Minus(buffer, buffer.Length, changedAmount, m_itemNo);
                    AddIntoCommandBatch("prepare_Minus", 0xFF8A89, buffer, bufferLen);
                }
                else if (m_type == 2)
                {
                    bufferLen = GMPSmartDLL.prepare_Inc(buffer, buffer.Length, Convert.ToByte(changedAmount), m_itemNo);
                    AddIntoCommandBatch("prepare_Inc", 0xFF8A89, buffer, bufferLen);
                }
                else if (m_type == 3) //decrease percentage func
                {
                    bufferLen = GMPSmartDLL.prepare_Dec(buffer, buffer.Length, Convert.ToByte(changedAmount), m_itemNo);
                    AddIntoCommandBatch("prepare_Dec", 0xFF8A89, buffer, bufferLen);
                }

                return HandleErrorCode<bool>(0);
            }

            if (m_type == 0)
            {
                result = Json_GMPSmartDLL.FP3_Plus(CurrentInterface, GetTransactionHandle(CurrentInterface), changedAmount, message, ref stTicket, m_itemNo, 100000);
            }
            else if (m_type == 1)
            {
                result = Json_GMPSmartDLL.FP3_Minus(CurrentInterface, GetTransactionHandle(CurrentInterface), changedAmount, message, ref stTicket, m_itemNo, 100000);
            }
            else if (m_type == 2)
            {
                // For the percentage types changedAmount must fit in a byte, so 0 to 255, or
                // Convert.ToByte throws OverflowException. It is also passed by ref, so the device
                // can write back into it.
                result = Json_GMPSmartDLL.FP3_Inc(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(changedAmount), message, ref stTicket, m_itemNo, ref changedAmount, 100000);
            }
            else if (m_type == 3) //decrease percentage func
            {
                result = Json_GMPSmartDLL.FP3_Dec(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToByte(changedAmount), message, ref stTicket, m_itemNo, ref changedAmount, 100000);
            }

            return HandleErrorCode<bool>(result);
        }

        private MethodResult<bool> FisTutarArttir(int tutar, string mesaj)
        {
            return ItemProc(0xFFFF, tutar, 0, mesaj);
        }

        private MethodResult<bool> FisTutarIndirim(int tutar, string mesaj)
        {
            return ItemProc(0xFFFF, tutar, 1, mesaj);
        }

        private MethodResult<bool> FisYuzdeArttir(int tutar, string mesaj)
        {
            return ItemProc(0xFFFF, tutar, 2, mesaj);
        }

        private MethodResult<bool> FisYuzdeIndirim(int tutar, string mesaj)
        {
            return ItemProc(0xFFFF, tutar, 3, mesaj);
        }

        private MethodResult<bool> UrunTutarArttir(ushort urunNo, int tutar, string mesaj)
        {
            return ItemProc(urunNo, tutar, 0, mesaj);
        }

        private MethodResult<bool> UrunTutarIndirim(ushort urunNo, int tutar, string mesaj)
        {
            return ItemProc(urunNo, tutar, 1, mesaj);
        }

        private MethodResult<bool> UrunYuzdeArttir(ushort urunNo, int tutar, string mesaj)
        {
            return ItemProc(urunNo, tutar, 2, mesaj);
        }

        private MethodResult<bool> UrunYuzdeIndirim(ushort urunNo, int tutar, string mesaj)
        {
            return ItemProc(urunNo, tutar, 3, mesaj);
        }

        /// <summary>
        /// Reads the open ticket repeatedly until one read has all printer lines, items and
        /// payments, because each call returns only the part counted in the *InThis fields. It
        /// stops early on the first error.
        /// </summary>
        private MethodResult<ST_TICKET> GetIptalEdilebilirOdemeler()
        {
            uint result;
            ST_TICKET ticket = new ST_TICKET();

            do
            {
                result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref ticket, 100000);
            } while (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK) && (ticket.totalNumberOfPrinterLines > ticket.numberOfPrinterLinesInThis || ticket.totalNumberOfItems > ticket.numberOfItemsInThis || ticket.totalNumberOfPayments > ticket.numberOfPaymentsInThis));

            if (result != Convert.ToInt64(ErrEnum.DLL_RETCODE_OK))
                return HandleErrorCode<ST_TICKET>(result);

            return new MethodResult<ST_TICKET>() { ResultValue = ticket, Success = true };
        }

        /// <summary>
        /// Sends one line of a sales receipt, opening the transaction first if none is active.
        /// Quantity is sent as an integer count plus a decimal precision, and the price in
        /// hundredths.
        /// </summary>
        private MethodResult<bool> SatisFisi(EvrakItemDto item)
        {
            UInt32 result = 0;
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            byte iUnitType = Convert.ToByte(GetBirim(item.BirimAdi));
            ST_TICKET stTicket = new ST_TICKET();
            ST_ITEM stItem = new ST_ITEM();

            // Byte 2 of the decimal's flags word is its scale, so 1.250m gives 3 and 2m gives 0.
            int miktarPrecision = BitConverter.GetBytes(Decimal.GetBits(item.Miktar)[3])[2];
            // Builds 10 to the power of the scale: a scale of 3 gives "1000", so 1.250 becomes a
            // count of 1250 with countPrecition 3.
            int carpan = Convert.ToInt32("1".PadRight(miktarPrecision + 1, '0'));
            // Math.Round uses round-half-to-even, so 12.345 becomes 12.34 and is sent as 1234.
            decimal birimFiyat = Math.Round(item.Tutar, 2);

            stItem.type = 0x01;
            stItem.subType = 0x00;
            // KdvSira is 1-based; 1 selects department 0. A KdvSira of 0 wraps to 255 in the byte
            // cast.
            stItem.deptIndex = (byte)(item.KdvSira - 1);
            stItem.amount = Convert.ToUInt32(birimFiyat * 100);
            stItem.currency = u16Currency;
            stItem.count = Convert.ToUInt32(item.Miktar * carpan);
            stItem.unitType = iUnitType;
            stItem.pluPriceIndex = 0;
            stItem.name = item.StokAdi.KarakterTemizle();
            stItem.barcode = item.Barkod;
            stItem.countPrecition = (byte)miktarPrecision;

            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = Json_GMPSmartDLL.prepare_ItemSale(buffer, buffer.Length, ref stItem);
                AddIntoCommandBatch("prepare_ItemSale", 0xFF8A89, buffer, bufferLen);
            }
            else
            {
                // Retries only on 2077: the unique id is cleared, the transaction is closed and
                // its handle forgotten, and StartTicket then opens a fresh one for the same item.
                // 2067 and every other code leave the loop.
                while (true)
                {
                    result = StartTicket(TTicketType.TProcessSale);
                    if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);

                    stTicket.SaleInfo[0] = new ST_SALEINFO();
                    result = Json_GMPSmartDLL.FP3_ItemSale(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stItem, ref stTicket, 100000);

                    if (result == (uint)ErrEnum.APP_ERR_FIS_LIMITI_ASILAMAZ) return HandleErrorCode<bool>(result);
                    else if (result != (uint)ErrEnum.APP_ERR_TICKET_HEADER_NOT_PRINTED) break;

                    ClearTransactionUniqueId(CurrentInterface);
                    ulong transactionHandle = GetTransactionHandle(CurrentInterface);

                    uint res = GMPSmartDLL.FP3_Close(CurrentInterface, transactionHandle, 100000);
                    if (res == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) DeleteTrxHandles(CurrentInterface, transactionHandle);
                }
                return HandleErrorCode<bool>(result);
            }

            return new MethodResult<bool>() { Success = true };
        }

        /// <summary>
        /// Starts an invoice: BelgeNo becomes the invoice number, Vkn the tax number, and the other
        /// identity number is left empty. A transaction is started and its option flags set only
        /// when none is active; then the invoice data and TInvoice header are sent.
        /// </summary>
        private MethodResult<bool> SatisFaturasi(EvrakDto evrak)
        {
            UInt32 result;
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            ST_TICKET stTicket = new ST_TICKET();
            ST_INVIOCE_INFO stInvoice = new ST_INVIOCE_INFO();
            UInt64 option_flags = 0;

            stInvoice.currency = u16Currency;

            stInvoice.no = new byte[25];
            // The invoice number must fit in 25 bytes and the tax number in 12, or the copy
            // throws.
            CopyTextToByteArray(evrak.BelgeNo, ref stInvoice.no, stInvoice.no.Length);

            stInvoice.tck_no = new byte[12];
            CopyTextToByteArray("", ref stInvoice.tck_no, stInvoice.tck_no.Length);

            stInvoice.vk_no = new byte[12];
            CopyTextToByteArray(evrak.Vkn, ref stInvoice.vk_no, stInvoice.vk_no.Length);


            if (GetTransactionHandle(CurrentInterface) == 0)
            {
                UInt64 hTrx = 0;
                result = GMPSmartDLL.FP3_Start(CurrentInterface, ref hTrx, isBackground, GetUniqueIdByInterface(CurrentInterface), 24, null, 0, null, 0, 100000);
                AddTrxHandles(CurrentInterface, hTrx, isBackground);
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);

                result = GMPSmartDLL.FP3_OptionFlags(CurrentInterface, GetTransactionHandle(CurrentInterface), ref option_flags, (0x00000001 | 0x00000002 | 0x00000004), 0x0, 100000);
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
            }

            result = Json_GMPSmartDLL.FP3_SetInvoice(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stInvoice, ref stTicket, 100000);
            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
            {
                // HandleErrorCode's result is returned, so the caller gets the code and message,
                // and the 2317 recovery still runs.
                return HandleErrorCode<bool>(result);
            }

            result = GMPSmartDLL.FP3_TicketHeader(CurrentInterface, GetTransactionHandle(CurrentInterface), TTicketType.TInvoice, 100000);

            // A header return of 2078 also counts as success.
            if (result == Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK) || result == (uint)ErrEnum.APP_ERR_TICKET_HEADER_ALREADY_PRINTED)
            {
                return new MethodResult<bool>() { Success = true };
            }
            else
            {
                return HandleErrorCode<bool>(result);
            }
        }

        /// <summary>
        /// Pays cash with payment type 0x01. The amount is sent in hundredths, so 12.50 becomes
        /// 1250; a negative amount makes Convert.ToUInt32 throw.
        /// </summary>
        private MethodResult<bool> NakitOde(decimal amount)
        {
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            UInt32 tutar = Convert.ToUInt32(amount * 100);
            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

            for (int i = 0; i < stPaymentRequest.Length; ++i)
            {
                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }
            stPaymentRequest[0].typeOfPayment = 0x01;
            stPaymentRequest[0].subtypeOfPayment = 0x00;
            stPaymentRequest[0].payAmount = tutar;
            stPaymentRequest[0].payAmountCurrencyCode = u16Currency;

            return GetPayment(stPaymentRequest, 1);
            
        }
        
        /// <summary>
        /// Same as the cash payment but with payment type 0x2000.
        /// </summary>
        private MethodResult<bool> AcikHesap(decimal amount)
        {
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            UInt32 tutar = Convert.ToUInt32(amount * 100);
            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];

            for (int i = 0; i < stPaymentRequest.Length; ++i)
            {
                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }
            stPaymentRequest[0].typeOfPayment = 0x2000;
            stPaymentRequest[0].subtypeOfPayment = 0x00;
            stPaymentRequest[0].payAmount = tutar;
            stPaymentRequest[0].payAmountCurrencyCode = u16Currency;

            return GetPayment(stPaymentRequest, 1);
        }

        /// <summary>
        /// Payment type 0x0008; bankBkmId comes from a newly built ST_PAYMENT_APPLICATION_INFO, so
        /// it is that structure's default u16AppId.
        /// </summary>
        private MethodResult<bool> YemekCeki(decimal amount)
        {
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            UInt32 tutar = Convert.ToUInt32(amount * 100);
            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];
            ST_PAYMENT_APPLICATION_INFO stApp = new ST_PAYMENT_APPLICATION_INFO();

            for (int i = 0; i < stPaymentRequest.Length; ++i)
            {
                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }
            stPaymentRequest[0].typeOfPayment = 0x0008;
            stPaymentRequest[0].subtypeOfPayment = 0x00;
            stPaymentRequest[0].payAmount = tutar;
            stPaymentRequest[0].payAmountCurrencyCode = u16Currency;
            stPaymentRequest[0].bankBkmId = stApp.u16AppId;
            stPaymentRequest[0].numberOfinstallments = 0;

            return GetPayment(stPaymentRequest, 1);
        }
        
        /// <summary>
        /// Builds a card payment of type 0x04 with a fresh unique id, the chosen subtype, the bank
        /// id and the instalment count. OdemeGonder always passes SELECT_TRANSACTION_TYPE_ON_DEVICE
        /// and 0 instalments, and passes the payment type index from GetOdemeTipleri as bkmId.
        /// </summary>
        private MethodResult<bool> KrediKarti(PaymentType paymentType, ushort bkmId, ushort taksitSayisi, decimal amount)
        {
            UInt16 u16Currency = (UInt16)ECurrency.CURRENCY_TL;
            ST_PAYMENT_REQUEST[] stPaymentRequest = new ST_PAYMENT_REQUEST[1];
            for (int i = 0; i < stPaymentRequest.Length; ++i)
            {
                stPaymentRequest[i] = new ST_PAYMENT_REQUEST();
            }

            // Each card payment gets its own id from GenerateUniqueId.
            stPaymentRequest[0].BankPaymentUniqueId = GenerateUniqueId();

            switch (paymentType)
            {
                case PaymentType.SELECT_TRANSACTION_TYPE_ON_DEVICE:
                    stPaymentRequest[0].subtypeOfPayment = 0x00;
                    break;

                case PaymentType.SALE:
                    stPaymentRequest[0].subtypeOfPayment = 0x01;
                    break;

                case PaymentType.INSTALMENT_SALE:
                    stPaymentRequest[0].subtypeOfPayment = 0x02;
                    break;

                case PaymentType.BONUS_SALE:
                    stPaymentRequest[0].subtypeOfPayment = 0x03;
                    break;
            }

            stPaymentRequest[0].typeOfPayment = 0x00000004; // credit card
            stPaymentRequest[0].payAmount = Convert.ToUInt32(amount * 100);
            stPaymentRequest[0].payAmountBonus = 0;
            stPaymentRequest[0].payAmountCurrencyCode = u16Currency;
            stPaymentRequest[0].bankBkmId = bkmId;
            stPaymentRequest[0].numberOfinstallments = taksitSayisi;
            stPaymentRequest[0].transactionFlag = 0;
            stPaymentRequest[0].rawData = System.Text.Encoding.Default.GetBytes("RawData from external application for the payment application");
            stPaymentRequest[0].rawDataLen = (ushort)stPaymentRequest[0].rawData.Length;
            return GetPayment(stPaymentRequest, 1);
        }
        /// <summary>
        /// Checks the link with an echo, then starts pairing with fixed device fields and the
        /// current date and time. Any failing step is returned. A pairing answered with 2080, a
        /// receipt still open, first voids its payments and the receipt and closes it, and is
        /// still returned as a failure. After that or a good pairing the active handle is set to
        /// 0, so the next sale starts a new transaction.
        /// </summary>
        public MethodResult<bool> Start()
        {
            // test echo command, get serial number, model, brand of okc
            uint result;
            ST_ECHO echoResp = new ST_ECHO();
            ST_GMP_PAIR gmpPair = new ST_GMP_PAIR();
            // pairing start
            gmpPair.szExternalDeviceBrand = "INGENICO";
            gmpPair.szExternalDeviceModel = "IWE280";
            gmpPair.szExternalDeviceSerialNumber = "12344567";
            gmpPair.szEcrSerialNumber = "JHWE20000079";
            gmpPair.szProcOrderNumber = "000001";
            // Date goes as six digits ddMMyy and time as HHmmss, both from the local clock.
            gmpPair.szProcDate = DateTime.Now.ToString("ddMMyy");
            gmpPair.szProcTime = DateTime.Now.ToString("HHmmss");
            result = Json_GMPSmartDLL.FP3_Echo(CurrentInterface, ref echoResp, 10000);
            if (result != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
            result = Json_GMPSmartDLL.FP3_StartPairingInit(CurrentInterface, ref gmpPair, ref pairingResp, 100000);
            //pairing end
            // 2080 means a receipt is still open: it is voided and closed on the active handle
            // below, and only then is the handle set to 0.
            if (result != Convert.ToInt32(ErrEnum.DLL_RETCODE_OK) && result != (uint)ErrEnum.APP_ERR_ALREADY_DONE) return HandleErrorCode<bool>(result);
            if (result == (uint)ErrEnum.APP_ERR_ALREADY_DONE)
            {
                ST_TICKET ticket = new ST_TICKET();
                UInt32 r = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref ticket, 100000);
                for (int i = 0; i < ticket.totalNumberOfPayments; i++)
                {
                    r = Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), (ushort)i, ref ticket, 100000);
                }
                VoidAllAndClose();
            }
            AddTrxHandles(CurrentInterface, 0, isBackground);
            return HandleErrorCode<bool>(result);
        }

        /// <summary>
        /// Sends a document. An invoice sends only the invoice header; other types send each line
        /// through SatisFisi with its own amount discount. If the error message is the one
        /// HandleErrorCode gives for DLL_RETCODE_PAIRING_REQUIRED, Start runs once and the whole
        /// document is sent again; a second pairing error is returned.
        /// </summary>
        public MethodResult<bool> FisGonder(EvrakDto evrak)
        {
            UInt16 urunNo = 0x00;
            int tryCount = 0;
            bool tekrarDene;
            do
            {
                tekrarDene = false;
                urunNo = 0x00;
                if (evrak.EvrakTipi == EvrakTipleri.Fatura)
                {
                    var result = SatisFaturasi(evrak);
                    if (!result.Success)
                    {
                        // tryCount limits the pairing retry to one; any other failure is returned
                        // at once.
                        if (result.ErrorMessage == ErrorHelper.GetErrorTurkishDescription(ErrEnum.DLL_RETCODE_PAIRING_REQUIRED) && tryCount == 0)
                        {
                            tryCount += 1;
                            Start();
                            tekrarDene = true;
                        }
                        else
                            return result;
                    }
                }
                else
                {
                    foreach (var item in evrak.Lines)
                    {
                        var result = SatisFisi(item);
                        if (!result.Success)
                        {
                            if (result.ErrorMessage == ErrorHelper.GetErrorTurkishDescription(ErrEnum.DLL_RETCODE_PAIRING_REQUIRED) && tryCount == 0)
                            {
                                tryCount += 1;
                                Start();
                                tekrarDene = true;
                                break;
                            }
                            else
                                return result;
                        }
                        // A line discount is sent in hundredths against the line number just sold,
                        // so 5.75 becomes 575 applied to line urunNo.
                        if (item.IndirimTutari > 0)
                        {
                            UInt32 tutar = Convert.ToUInt32(item.IndirimTutari * 100);
                            var results = UrunTutarIndirim(urunNo, Convert.ToInt32(tutar), "İndirim");
                            if (!results.Success)
                            {
                                return results;
                            }
                        }
                        // Line numbers count from 0 in the order of evrak.Lines, matching the
                        // number given to each UrunTutarIndirim call.
                        urunNo += 1;
                    }
                }
            } while (tekrarDene);

            // The receipt discount is applied only to a Fis, after all lines and line discounts.
            if (evrak.IndirimTutari > 0 && evrak.EvrakTipi == EvrakTipleri.Fis)
            {
                UInt32 tutar = Convert.ToUInt32(evrak.IndirimTutari * 100);
                var result = FisTutarIndirim(Convert.ToInt32(tutar), "İndirim");

                if (!result.Success)
                {
                    return result;
                }
            }

            return new MethodResult<bool>() { Success = true };
        }

        /// <summary>
        /// Reads the eight tax rates in chunks: each call starts at index i, asks for the rest and
        /// reports cnt read, and i moves on until all eight are in.
        /// </summary>
        public MethodResult<List<int>> GetKdvOranlari()
        {
            int pOptions = 0;
            uint result = 0;
            byte i = 0;
            int cnt = 0;
            ST_TAX_RATE[] stTaxRates = new ST_TAX_RATE[8];

            do
            {
                result = Json_GMPSmartDLL.FP3_GetTaxRates_Ex(CurrentInterface, i, ref pOptions, ref cnt, ref stTaxRates, (8 - i));
                if (result != 0) return HandleErrorCode<List<int>>(result);

                i += (byte)cnt;
            } while ((8 - i) != 0);

            // Integer division by 100 turns a stored 1800 into 18, and a rate with a fractional
            // part loses it.
            return new MethodResult<List<int>>()
            {
                ResultValue = stTaxRates.Select(x => x.taxRate / 100).ToList(),
                Success = true
            };
        }

        /// <summary>
        /// Reads the twelve departments in chunks just as the tax rates are read, then returns them
        /// numbered from 1 with price and limit turned from hundredths into decimals, so 1250
        /// becomes 12.50.
        /// </summary>
        public MethodResult<List<DepartmanDto>> GetVergiDeparmanlari()
        {
            var cevap = new MethodResult<List<DepartmanDto>>()
            {
                Success = true
            };
            uint result = 0;
            byte i = 0;
            int cnt = 0, groupCnt = 0;
            // The array is pre-filled so the SDK writes into existing objects.
            ST_DEPARTMENT[] stDepartment = new ST_DEPARTMENT[12];  // temporary 12;
            for (int i_stDepartment = 0; i_stDepartment < stDepartment.Length; ++i_stDepartment)
            {
                stDepartment[i_stDepartment] = new ST_DEPARTMENT();
            }

            do
            {
                result = Json_GMPSmartDLL.FP3_GetDepartments_Ex(CurrentInterface, i, ref groupCnt, ref cnt, ref stDepartment, (12 - i));
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<List<DepartmanDto>>(result);

                i += (byte)cnt;
            } while ((12 - i) != 0);

            cevap.ResultValue = new List<DepartmanDto>();

            // DepartmanNo is j + 1, the same 1-based numbering SetVergiDeparmanlari turns back
            // into an index.
            for (int j = 0; j < stDepartment.Length; j++)
            {
                cevap.ResultValue.Add(new DepartmanDto()
                {
                    DepartmanNo = (j + 1),
                    DepartmanAdi = stDepartment[j].szDeptName,
                    Fiyat = (decimal)stDepartment[j].u64Price / 100,
                    Limit = (decimal)stDepartment[j].u64Limit / 100,
                    KdvNo = stDepartment[j].u8TaxIndex
                });
            }

            return cevap;
        }
        /// <summary>
        /// Changes every department in the list: it reads all twelve current departments,
        /// overwrites the entry at each DepartmanNo - 1 and writes all twelve back once. The other
        /// entries are written as they were read.
        /// </summary>
        public MethodResult<bool> SetVergiDeparmanlari(List<DepartmanDto> departmanlar)
        {
            ST_DEPARTMENT[] stDepartment = new ST_DEPARTMENT[12];  // temporary 12;
            byte i = 0;
            int cnt = 0, groupCnt = 0;

            for (int j_stDepartment = 0; j_stDepartment < stDepartment.Length; ++j_stDepartment)
            {
                stDepartment[j_stDepartment] = new ST_DEPARTMENT();
            }

            uint result;
            // All twelve are read in chunks, as GetVergiDeparmanlari reads them, and a failed read
            // is returned, so no department is written back empty.
            do
            {
                result = Json_GMPSmartDLL.FP3_GetDepartments_Ex(CurrentInterface, i, ref groupCnt, ref cnt, ref stDepartment, (12 - i));
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);

                i += (byte)cnt;
            } while ((12 - i) != 0);

            // A DepartmanNo outside 1 to 12 throws when indexing.
            foreach (var departman in departmanlar)
            {
                var index = departman.DepartmanNo - 1;

                stDepartment[index].u8TaxIndex = departman.KdvNo;
                stDepartment[index].szDeptName = departman.DepartmanAdi;
                // Every department written here gets the ITEM_NUMBER unit, the CURRENCY_TL currency
                // and bLuchVoucher 0, whatever was read before.
                stDepartment[index].iUnitType = EItemUnitTypes.ITEM_NUMBER;
                stDepartment[index].u64Price = Convert.ToUInt64(departman.Fiyat * 100);
                stDepartment[index].iCurrencyType = ECurrency.CURRENCY_TL;
                stDepartment[index].u64Limit = Convert.ToUInt64(departman.Limit * 100);
                stDepartment[index].bLuchVoucher = 0;
            }

            result = Json_GMPSmartDLL.FP3_SetDepartments(CurrentInterface, ref stDepartment, 12, "0000");
            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
            return new MethodResult<bool>() { Success = true };
        }

        /// <summary>
        /// Reads up to 24 payment applications. Entries with an empty name are dropped, and each
        /// kept entry's u16BKMId becomes the Index that callers later send as OdemeTipiIndex for
        /// card payments.
        /// </summary>
        public MethodResult<List<OdemeTipiDto>> GetOdemeTipleri()
        {
            byte numOfReadData = 0, numOfTotalData = 0;
            ST_PAYMENT_APPLICATION_INFO[] stAppInfo = new ST_PAYMENT_APPLICATION_INFO[24];
            uint result = Json_GMPSmartDLL.FP3_GetPaymentApplicationInfo(CurrentInterface, ref numOfReadData, ref numOfTotalData, ref stAppInfo, 24);

            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                return HandleErrorCode<List<OdemeTipiDto>>(result);                        

            var cevap = new MethodResult<List<OdemeTipiDto>>();
            cevap.Success = true;


            cevap.ResultValue = stAppInfo
                .Select(x => new OdemeTipiDto()
                {
                    Adi = GMP_Tools.GetStringFromBytes(x.name),
                    Index=x.u16BKMId                })
                .Where(x=> !string.IsNullOrEmpty(x.Adi))
                .ToList();
            return cevap;  
        }

        /// <summary>
        /// Voids and closes the open receipt through VoidAllAndClose, then clears the
        /// unique id again even when the void failed.
        /// </summary>
        public MethodResult<bool> FisIptal()
        {
            MethodResult<bool> result = VoidAllAndClose();
            ClearTransactionUniqueId(CurrentInterface);
            return result;
        }

        /// <summary>
        /// Records a customer advance and then takes its payment. It refuses with a Turkish message
        /// when a transaction is already open, when the amount is not above zero or when no
        /// customer is given. The advance and the payment go on one TAvans ticket, which GetPayment
        /// closes once the advance total is paid.
        /// </summary>
        public MethodResult<bool> MusteriAvans(CariDto cariHesap, OdemeItemDto odeme)
        {
            UInt32 result;
            ST_TICKET stTicket = new ST_TICKET();
            string adi = "";
            string adres = "";
            string vkn = "";
            
            if (GetTransactionHandle(CurrentInterface) != 0)
            {
                return new MethodResult<bool>() { ErrorCode = "", ErrorMessage = "Aktif bir işlem mevcut, önceki işlem iptal edilip yeni işleme geçilsin mi?", ResultValue = false, Success = false };
            }

            if (odeme.OdemeTutari <= 0)
            {
                return new MethodResult<bool>() { ErrorCode = "", ErrorMessage = "Tutar 0'dan büyük olmalıdır", ResultValue = false, Success = false };
            }

             if (cariHesap == null)
            {
                return new MethodResult<bool>() { ErrorCode = "", ErrorMessage = "Müşteri seçiniz.", ResultValue = false, Success = false };
            }

            // The name is first and last name joined by a space; the address is always sent empty.
            adi = cariHesap.Adi + " " + cariHesap.Soyadi;
            vkn = cariHesap.VergiNo;

            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = GMPSmartDLL.prepare_KasaAvans(buffer, buffer.Length, Convert.ToInt32(odeme.OdemeTutari * 100), adi, vkn, adres);
                AddIntoCommandBatch("prepare_KasaAvans", 0xFF8A89, buffer, bufferLen);
            }
            else
            {
                // The active-handle check above ensures this starts a new TAvans transaction
                // rather than adding to an open one.
                result = StartTicket(TTicketType.TAvans);
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                    return HandleErrorCode<bool>(result);
                result = Json_GMPSmartDLL.Json_FP3_CustomerAvans(CurrentInterface, GetTransactionHandle(CurrentInterface), Convert.ToInt32(odeme.OdemeTutari * 100), ref stTicket, adi, vkn, adres, 100000);
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);
            }

            // Also runs in batch mode, where the payment is queued after the advance command.
            return OdemeGonder(odeme);
        }
        

        /// <summary>
        /// Picks the payment method from OdemeTipi. A type not matched here sends nothing and still
        /// returns success.
        /// </summary>
        public MethodResult<bool> OdemeGonder(OdemeItemDto item)
        {
            if (item.OdemeTipi == PaymentTypes.Nakit)
            {
                var odeme = NakitOde(item.OdemeTutari);
                if (!odeme.Success) return odeme;
            }
            else if (item.OdemeTipi == PaymentTypes.KrediKarti)
            {
                var odeme = KrediKarti(PaymentType.SELECT_TRANSACTION_TYPE_ON_DEVICE, (ushort)item.OdemeTipiIndex, 0, item.OdemeTutari);
                if (!odeme.Success) return odeme;
            }
            else if (item.OdemeTipi == PaymentTypes.AcikHesap)
            {
                var odeme = AcikHesap(item.OdemeTutari);
                if (!odeme.Success) return odeme;
            }
            else if (item.OdemeTipi == PaymentTypes.YemekCeki)
            {
                var odeme = YemekCeki(item.OdemeTutari);
                if (!odeme.Success) return odeme;
            }
            
            return new MethodResult<bool>() { Success = true };
        }

        /// <summary>
        /// Never contacts the device; it returns only a Turkish message, and Success keeps its
        /// default.
        /// </summary>
        public MethodResult<bool> OdemeGonder(List<OdemeItemDto> odemeler)
        {
            return new MethodResult<bool>() { ErrorMessage = "Yazarkasa çoklu ödeme moduna ayarlı değil" };
        }
      

        /// <summary>
        /// Voids the payment at the given position on the open receipt; single mode reads the
        /// ticket first and returns any read error. Batch mode always queues a void for position 0,
        /// whatever index is passed.
        /// </summary>
        public MethodResult<bool> OdemeIptalEt(ushort index)
        {
            UInt32 result;
            ST_TICKET stTicket = new ST_TICKET();

            if (Mode == Modes.BatchMode)
            {
                byte[] buffer = new byte[1024];
                int bufferLen = 0;
                bufferLen = GMPSmartDLL.prepare_VoidPayment(buffer, buffer.Length, 0);
                AddIntoCommandBatch("prepare_VoidPayment", 0xFF8A89, buffer, bufferLen);
            }
            else
            {
                result = Json_GMPSmartDLL.FP3_GetTicket(CurrentInterface, GetTransactionHandle(CurrentInterface), ref stTicket, 100000);  // original receipt
                if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK)) return HandleErrorCode<bool>(result);

                // Returns the void result directly, so the success result at the end is reached
                // only in batch mode.
                result = Json_GMPSmartDLL.FP3_VoidPayment(CurrentInterface, GetTransactionHandle(CurrentInterface), index, ref stTicket, 100000);
                return HandleErrorCode<bool>(result);
            }
            return new MethodResult<bool>() { Success = true,ResultValue=true };
        }
        

        /// <summary>
        /// Asks the device for the report with function 2 and the given supervisor password, or an
        /// empty password when none is given. Its timeout is longer than the 100000 used by the
        /// other calls.
        /// </summary>
        public MethodResult<bool> ZRaporuAl(string sifre)
        {
            UInt32 result = 0;
            ST_FUNCTION_PARAMETERS options = new ST_FUNCTION_PARAMETERS();
            options.Password.supervisor = "";
            if (!string.IsNullOrEmpty(sifre))
            {
                options.Password.supervisor = sifre;
            }

            result = Json_GMPSmartDLL.FP3_FunctionReports(CurrentInterface, 2, ref options, 120000);                      
            if (result != Convert.ToUInt32(ErrEnum.DLL_RETCODE_OK))
                return HandleErrorCode<bool>(result);                 

            return new MethodResult<bool>() { Success=true};
        }

        /// <summary>
        /// Makes no device call and always reports success; receipts are closed inside GetPayment
        /// once fully paid.
        /// </summary>
        public MethodResult<bool> FisSonlandir()
        {
            return new MethodResult<bool>() { Success = true };
        }

    }
}
