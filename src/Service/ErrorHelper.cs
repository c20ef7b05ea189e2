/*
 * Maps each result code of the terminal and fiscal cash register protocol to a fixed display
 * string through one static lookup. A caller passes an ErrEnum value and gets the message text
 * back. Nothing is stored, so each call depends only on its argument and calls may come in any
 * order. The cases are grouped by member prefix: transaction results (TRAN_RESULT_), fiscal and
 * application errors (APP_ERR_), GMP and GMP3 protocol errors, printer return codes (ING_PRN_RET_)
 * and link-layer return codes (DLL_RETCODE_). Any value without a case falls through to an empty
 * string.
 */
using System;
using System.Linq;

namespace NorsaVio.IngenicoApi.Service
{
    /// <summary>
    /// Static holder with no fields. It cannot be instantiated and keeps nothing between calls, so
    /// all of its behaviour is the single switch in the method below.
    /// </summary>
    public static class ErrorHelper
    {
        /// <summary>
        /// Returns the message for ErrCode through one switch with a constant return in every case.
        /// No case falls into another and nothing is computed, so the same code always gives the
        /// same string. ErrEnum is an enum and therefore a value type, so the argument can never be
        /// null. An empty result means only that no text is known for the code. It does not mean
        /// success, because success has its own non-empty text.
        /// </summary>
        public static string GetErrorTurkishDescription(ErrEnum ErrCode)
        {
            // The switch compares the enum's underlying value, so a number read from the device
            // and cast to ErrEnum still finds its case when it matches a listed member. C# does
            // not allow two case labels with the same constant value. Every member listed here
            // must therefore carry a distinct number, and a member that shares a value with one
            // already listed cannot be given its own case.
            switch (ErrCode)
            {
                // Success also returns text: passing TRAN_RESULT_OK gives a message saying the
                // operation ended successfully. Code that decides whether to show an error must
                // test the code itself, not whether the message is empty.
                case ErrEnum.TRAN_RESULT_OK: return "İşlem Başarılı sonuçlandı.";
                case ErrEnum.TRAN_RESULT_NOT_ALLOWED: return "İşleme İzin Verilmedi.";
                // This timeout text is word for word the same as the text for APP_ERR_GMP3_TIMEOUT
                // and DLL_RETCODE_TIMEOUT. The message alone cannot show which layer timed out, so
                // logging the code next to the text is the only way to tell them apart.
                case ErrEnum.TRAN_RESULT_TIMEOUT: return "Zaman Aşımı.";
                // A user abort is reported as a plain message like any error. The switch does not
                // separate cancellations from failures, so that split must come from the code
                // value wherever this text is used.
                case ErrEnum.TRAN_RESULT_USER_ABORT: return "Işlem Kullanıcı Tarafından Sonlandırıldı.";
                case ErrEnum.TRAN_RESULT_EKU_PROBLEM: return "Eku de Sorun Oluştu.";
                // TRAN_RESULT_CONTINUE reads as "operation in progress". It describes a state
                // rather than an error, even though it comes from the same lookup as the failures.
                case ErrEnum.TRAN_RESULT_CONTINUE: return "İşlem Devam Ediyor";
                // The same out-of-paper condition appears again as ING_PRN_RET_NO_PAPER, which
                // returns the English "Out of paper". The language of the text therefore depends
                // on which code reports the condition.
                case ErrEnum.TRAN_RESULT_NO_PAPER: return "Kağıt Bitti";
                // The APP_ERR_FISCAL_ cases cover the fiscal rules of a sale: exchange rates,
                // discount and increase rates, KDV rates, ticket and item limits, and currency.
                // Each code has its own wording, except those marked as not in use.
                case ErrEnum.APP_ERR_FISCAL_EXCHANGE_RATES_NOT_FOUND: return "Kur Oranları Bulunamadı";
                case ErrEnum.APP_ERR_FISCAL_ALREADY_CANCELED_ITEM: return "Daha Önce İptal Edilmiş Ürün";
                case ErrEnum.APP_ERR_FISCAL_INVALID_DISCOUNT_RATE: return "Geçersiz İndirim Oranı";
                case ErrEnum.APP_ERR_FISCAL_DISCOUNT_RATE_NOT_SET: return "İndirim Oranı Set Edilmemiş";
                case ErrEnum.APP_ERR_FISCAL_INVALID_INCREASE_RATE: return "Geçersiz Arttırım Oranı";
                case ErrEnum.APP_ERR_FISCAL_INCREASE_RATE_NOT_SET: return "Arttırım Oranı Set Edilmemiş";
                // Discount and increase each have a matching set of codes (invalid rate, rate not
                // set, already done). The texts mirror one another, so a new code in one set
                // usually needs the matching wording in the other.
                case ErrEnum.APP_ERR_FISCAL_DISCOUNT_ALREADY_DONE: return "Zaten İndirim Yapılmış";
                case ErrEnum.APP_ERR_FISCAL_INCREASE_ALREADY_DONE: return "Zaten Arttırım Yapılmış";
                // "Kullanılmıyor" means "not used". The same text is returned for
                // APP_ERR_FISCAL_NO_PRETOTAL, APP_ERR_FISCAL_DEPARTMENT_ENTRY_INCOMPLETE,
                // APP_ERR_APL_NO_PAPER and APP_ERR_ALLOCATION. These four codes cannot be told
                // apart by their message.
                case ErrEnum.APP_ERR_FISCAL_NO_PRETOTAL: return "Kullanılmıyor";
                case ErrEnum.APP_ERR_FISCAL_INVALID_ENTRY: return "Geçersiz Giriş";
                case ErrEnum.APP_ERR_FISCAL_KDV_RATE_NOT_FOUND: return "KDV Oranı Bulunamadı";
                case ErrEnum.APP_ERR_FISCAL_TICKET_LIMIT_EXCEED: return "Fiş Limiti Aşıldı";
                case ErrEnum.APP_ERR_FISCAL_SALE_ITEM_LIMIT_EXCEED: return "Ürün Limiti Aşıldı";
                case ErrEnum.APP_ERR_FISCAL_CASH_ENTRY_LIMIT_EXCED: return "Nakit Ödeme Limiti Aşıldı";
                case ErrEnum.APP_ERR_FISCAL_INVALID_CURRENCY: return "Geçersiz Kur";
                // The text tells the user that a connection to GIB must be made before the
                // operation can run. The instruction is in the message itself; the method does no
                // checking of its own.
                case ErrEnum.APP_ERR_NOT_ALLOWED_BEFORE_GIB_CONNECTION: return "İşlemi Yapabilmek İçin Önce GIB e Bağlanılmalı";
                case ErrEnum.APP_ERR_KISIM_FIYAT_LIMITI_ASILAMAZ: return "Kısım Satış Limiti Aşılamaz";
                case ErrEnum.APP_ERR_FISCAL_DEPARTMENT_ENTRY_INCOMPLETE: return "Kullanılmıyor";
                case ErrEnum.APP_ERR_FISCAL_EXCHANGE_RATE_NOT_FOUND: return "Kur Oranı Bulunamadı";
                // Most members with APL in the name get the "Uygulama" (application) prefix. The
                // spacing around its colon varies from entry to entry. The prefix keeps, for
                // example, this application CRC text apart on screen from the plain "CRC Hatası"
                // returned by the GMP3 and DLL groups.
                case ErrEnum.APP_ERR_APL_CRC_ERROR: return "Uygulama: CRC Hatası";
                case ErrEnum.APP_ERR_APL_VERS_ERROR: return "Uygulama: Versiyon Hatası";
                case ErrEnum.APP_ERR_APL_COMPLETE_PAYMENT: return "Uygulama: Ödeme Bulundu";
                // The three APP_ERR_APL_CREDIT_ texts here state card-payment rules in the message
                // itself. The amount may not exceed the remaining total, a paid amount must be
                // given, and the payment is accepted only once.
                case ErrEnum.APP_ERR_APL_CREDIT_CANNOT_BIGGER_THAN_REMAIN_AMOUNT: return "Uygulama : Tutar Kalandan Fazla Olamaz";
                case ErrEnum.APP_ERR_APL_CREDIT_PAID_AMOUNT_MISSING: return "Uygulama : Ödeme Tutarı Eksik";
                case ErrEnum.APP_ERR_APL_CREDIT_PAID_ONLY_ONE_TIME_ALLOWED: return "Uygulama : Ödeme Sadece Bir Kez Kabul Edilir";
                case ErrEnum.APP_ERR_FISCAL_INVALID_DATE_TIME: return "Geçersiz Tarih Zaman";
                case ErrEnum.APP_ERR_MAX_RECEIPT_COUNTER_REACHED: return "En Yüksek Fiş Sayısına Ulaşıldı";
                case ErrEnum.APP_ERR_APL_NO_PAPER: return "Kullanılmıyor";
                case ErrEnum.APP_ERR_APL_PARAMETRE_NOT_FOUND: return "Uygulama : Parametre Bulunamadı";
                case ErrEnum.APP_ERR_EKU_SOFTWARE_VERSION: return "EKU Yazılı Versiyonu Hatalı";
                case ErrEnum.APP_ERR_FISCAL_SOFTWARE_VERSION: return "Mali Yazılım Verisyonu Hatası";
                // The temporarily-closed and emergency-mode codes describe the state of the
                // device, not a bad input. The text names the state and gives no step to clear it.
                case ErrEnum.APP_ERR_CIHAZ_GECICI_OLARAK_KAPATILDI: return "Cihaz Geçici Olarak Kapatıldı";
                case ErrEnum.APP_ERR_CIHAZ_ACIL_MODA_ALINMIS: return "Cihaz Acil Moda Alınmış";
                case ErrEnum.APP_ERR_APL_DAILY_MEMORY_DELETED: return "Uygulama : Günük Hafıza Silinmiş";
                case ErrEnum.APP_ERR_APL_CUMULATIVE_COUNTER_FULL: return "Uygulama : Kümülatif Sayacı Dolu";
                case ErrEnum.APP_ERR_APL_OUT_OF_SERVICE: return "Uygulama : Servis Dışı";
                case ErrEnum.APP_ERR_APL_OUT_OF_SERVICE_WARNING: return "Uygulama : Servis Dışı Uyarı";
                case ErrEnum.APP_ERR_APL_FONT_FILE_LOAD: return "Uygulama : Font Dosyası Yükleme Hatası";
                case ErrEnum.APP_ERR_APL_FONT_POLICY_NOT_FOUND: return "Uygulama : Font Policy Bulunamadı";
                // The text for a card payment amount of zero shows the literal "0". This is one of
                // only two messages, with the front-station buffer case, that contain a digit.
                case ErrEnum.APP_ERR_APL_CREDIT_PAY_AMOUNT_ZERO: return "Uygulama : Kartlı ödeme tutarı 0";
                case ErrEnum.APP_ERR_APL_DB_ERROR: return "Uygulama : Veritabanı Hatası";
                // This item sale limit code is a different member from
                // APP_ERR_FISCAL_SALE_ITEM_LIMIT_EXCEED above, and the two texts are worded
                // differently, so both wordings can appear on screen for what reads as a similar
                // limit.
                case ErrEnum.APP_ERR_TICKET_SALE_ITEM_LIMIT_EXCEED: return "Urün Satış Limiti Aşıldı";
                case ErrEnum.APP_ERR_APL_PIN_ERROR: return "Uygulama : Pin Hatası";
                case ErrEnum.APP_ERR_PAYMENT_APPL_MESSAGE: return "Ödeme Uygulaması Mesaj Hatası";
                case ErrEnum.APP_ERR_APL_DB_DUBLICATE_RECORD: return "Uygulama : Veritabanı Aynı Kayıt Hatası";
                case ErrEnum.APP_ERR_APL_TRANSACTION_CORRUPTED: return "Uygulama : İşlem Bozulmuş";
                case ErrEnum.APP_ERR_APL_PAYMENT_MUST_COMPLETE: return "Uygulama :Ödeme Tamamlanmalı";
                case ErrEnum.APP_ERR_INVOICE_LIMIT_EXCEED: return "Fatura Limiti Aşıldı";
                case ErrEnum.APP_ERR_TRANSACTION_NOT_SAVED: return "İşlem Kaydedilmedi";
                case ErrEnum.APP_ERR_INVOICE_NO_ENTRY: return "Fatura : Giriş Yapılmamış";
                case ErrEnum.APP_ERR_INACTIVE_PERIPHERAL: return "Aktif Olmayan Donanım";
                case ErrEnum.APP_ERR_DEVICE_CLOSED: return "Cihaz Kapatıldı";
                case ErrEnum.APP_ERR_TEST_REQUIRED: return "Test Gerekli";
                case ErrEnum.APP_ERR_CASHIER_ENTRY_REQUIRED: return "Kasiyer Girişi Gerekli";
                case ErrEnum.APP_ERR_FLIGHT_MODE: return "Uçuş Modu";
                // The text for APP_ERR_NO_PARAM asks the user to load the OKC parameters. It is
                // one of the few entries that give an instruction and not only a description, as
                // does the next case, which says the OKC must be fiscalised.
                case ErrEnum.APP_ERR_NO_PARAM: return "OKC Parametreleri Bulunamadı. Lütfen Parametre Yükleyin";
                case ErrEnum.APP_ERR_NOT_FISCAL: return "OKC Malileştirilmeli";
                case ErrEnum.APP_ERR_FISCAL_RECORD_NOT_AVAILABLE: return "Mali Kayıt Uygun Değil";
                case ErrEnum.APP_ERR_CITIZEN_NUMBER_ENTRY: return "Kimlik Numarası Hatası";
                case ErrEnum.APP_ERR_INVALID_USER_MODE: return "Geçersiz Kullanıcı Modu";
                case ErrEnum.APP_ERR_PAYMENT_NOT_ALLOWED: return "Ödeme Kabul Edilmedi";
                // The text says the cash inside the ECR cannot be used. The message is mixed
                // language, with the English word "Cash" inside Turkish text.
                case ErrEnum.APP_ERR_NO_CASH: return "ECR içindeki Cash Kullanılamaz.";
                // The text marks this code as reserved for internal tests. Any real operation that
                // returns it still shows that sentence to the user.
                case ErrEnum.APP_ERR_PARAMETER_DW_ERROR_FOR_TEST: return "İnternal testler için ayrıldı";
                case ErrEnum.APP_ERR_MAX_TRY_COUNTER_EXCEED: return "Maksimum Deneme Sayısı Aşıldı";
                case ErrEnum.APP_ERR_NOT_ALLOWED: return "Kabul Edilmedi";
                case ErrEnum.APP_ERR_RESOURCE_PROBLEM: return "Kaynak Problemi Oluştu";
                case ErrEnum.APP_ERR_ITEM_PRICE_NOT_EXISTS: return "Ürün Tutarı Bulunamadı";
                case ErrEnum.APP_ERR_FIS_LIMITI_ASILAMAZ: return "Fiş Limiti Aşılamaz";
                case ErrEnum.APP_ERR_NO_ITEM: return "Ürün Yok";
                // The text for APP_ERR_PAYMENT_FOUND adds that all payments on the device must be
                // cancelled. An operator reading it knows the step needed before the blocked
                // action can go ahead.
                case ErrEnum.APP_ERR_PAYMENT_FOUND: return "Ödeme Bulundu. Cihaz üzerinde bulunan tüm ödemeler iptal edilmeli.";
                case ErrEnum.APP_ERR_MATRAHSIZ_FOUND: return "Matrahsız Bulundu";
                case ErrEnum.APP_ERR_NOT_APPROVED: return "Uygun Değil";
                case ErrEnum.APP_ERR_ONLY_COUPON: return "Sadece Kupon";
                case ErrEnum.APP_ERR_NO_AMOUNT: return "Tutar Bulunamadı";
                case ErrEnum.APP_ERR_CURRENCY_NOT_SUPPORTED: return "Kur desteklenmiyor";
                case ErrEnum.APP_ERR_TICKET_TOTAL_CANNOT_BE_ZERO: return "Fiş Toplamı 0 olamaz";
                case ErrEnum.APP_ERR_INVOICE_NOT_ALLOWED: return "Geçersiz Fatura İşlemi";
                // The two ticket header codes name opposite states of the same step, "not printed"
                // and "already printed". The message alone tells which side of that step the
                // device was on.
                case ErrEnum.APP_ERR_TICKET_HEADER_NOT_PRINTED: return "Fiş Başlığı Yazdırılmadı";
                case ErrEnum.APP_ERR_TICKET_HEADER_ALREADY_PRINTED: return "Fiş Başlığı Zaten Yazdırıldı";
                case ErrEnum.APP_ERR_PLU_NOT_FOUND: return "PLU Barkod Bulunamadı";
                case ErrEnum.APP_ERR_ALREADY_DONE: return "Zaten Yapılmış İşlem";
                case ErrEnum.APP_ERR_INVALID_PARAMETER_TAXINDEX: return "Geçersiz KDV Index Parametresi";
                case ErrEnum.APP_ERR_INVALID_PARAMETER_TAXRATE: return "Geçersiz KDV Oranı Parametresi";
                case ErrEnum.APP_ERR_MISSING_PARAMETER: return "Parametre Bulunamadı";
                case ErrEnum.APP_ERR_MISMATCH_PARAMETER: return "Parametre Uyuşmadı";
                // The two payment failure codes differ only in whether a further error code
                // exists. The texts mirror this with "Hata Kodu Bulunamadı" and "Hata Kodu
                // Bulundu" in brackets.
                case ErrEnum.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_NO_MORE_ERROR_CODE: return "Ödeme Başarısız (Hata Kodu Bulunamadı)";
                case ErrEnum.APP_ERR_PAYMENT_NOT_SUCCESSFUL_AND_MORE_ERROR_CODE: return "Ödeme Başarısız (Hata Kodu Bulundu)";
                case ErrEnum.APP_ERR_INVALID_PAYMENT_TYPE: return "Geçersiz Ödeme Tipi";
                case ErrEnum.APP_ERR_VAS_NOT_AVAILABLE: return "VAS Uygulaması Uygun Değil";
                // For APP_ERR_INVALID_CAR_IDENTIFICATION the text asks the user to check the data
                // length. It does not name the field involved.
                case ErrEnum.APP_ERR_INVALID_CAR_IDENTIFICATION: return "Lütfen Data Uzunluğunu Kontrol Edin";
                case ErrEnum.APP_ERR_ALLOCATION: return "Kullanılmıyor";
                // The TaxFree cases cover a missing parameter, an invalid refund value, a flow not
                // started or not completed, and no support. The last one, named TAXLESS, still
                // shows the word TaxFree in its text.
                case ErrEnum.APP_ERR_MISSING_TAXFREE_PARAMETER: return "TaxFree Parametresi Bulunamadı";
                case ErrEnum.APP_ERR_INVALID_TAXREFUND_VALUE: return "Geçersiz TaxRefund Değeri";
                case ErrEnum.APP_ERR_TAXFREE_NOT_STARTED: return "TaxFree Başlamadı";
                case ErrEnum.APP_ERR_TAXFREE_NOT_COMPLETED: return "TaxFree Tamamlanmadı";
                case ErrEnum.APP_ERR_TAXLESS_NOT_SUPPORTED: return "TaxFree Desteklenmiyor";
                case ErrEnum.APP_ERR_INVALID_TICKET_TYPE: return "Geçersiz Fiş Tipi";
                // This text explains in full that the operation is blocked while an unfinished
                // GMP3 transaction remains on the device. The same condition has no separate entry
                // among the APP_ERR_GMP3_ codes.
                case ErrEnum.APP_ERR_NOT_ALLOWED_AS_GMP3_TRANSACTION_IS_PENDING: return "Cihazda Tamamlanmamış GMP3 İşlemi Olduğundan Bu İşlem Yapılamaz";
                case ErrEnum.APP_ERR_DEVICE_REASSIGNED: return "Cihaz Devredilmis";
                case ErrEnum.APP_ERR_DEPT_FOOD_RECEIPT_ITEM_NOT_ENABLE: return "Item bulunamadi";
                case ErrEnum.APP_ERR_CHECK_IP_ADDRES_FORMAT: return "IP Adres Format Hatası";
                case ErrEnum.APP_ERR_WRONG_SERVICE_CARD_PIN: return "Yanlış Servis Kart Şifresi";
                case ErrEnum.APP_ERR_UNDEFINED_COM_INTERFACE: return "Tanımlı Olmayan COM Arayüzü";
                case ErrEnum.APP_ERR_BASE_NOT_FOUND: return "BASE Bulunamadı";
                // The Ethernet and GPRS cases report the state of the network link. All GPRS texts
                // start with "GPRS hatası :" followed by the cause (no SIM, APN, bad PIN, SIM
                // lock, no signal, disconnected, undefined), so they sort together when shown in a
                // list.
                case ErrEnum.APP_ERR_ETHERNET_MODUL_CALISMIYOR: return "Ethernet Modülü Çalışmıyor";
                case ErrEnum.APP_ERR_ETHERNET_NOT_PLUGGED: return "Ethernet kablosu Takılı Değil";
                case ErrEnum.APP_ERR_ETHERNET_BASE_NOT_READY: return "Ethernet Base Hazır Değil";
                case ErrEnum.APP_ERR_ETHERNET_OUT_OF_BASE: return "Ethernet Base Takılı Değil";
                case ErrEnum.APP_ERR_GPRS_ERROR_NO_SIM: return "GPRS hatası : Sim Kart Yok";
                case ErrEnum.APP_ERR_GPRS_APN: return "GPRS hatası : APN Hatası";
                case ErrEnum.APP_ERR_GPRS_BAD_PIN: return "GPRS hatası : Geçersiz Şifre";
                case ErrEnum.APP_ERR_GPRS_SIM_LOCK: return "GPRS hatası : Sim Kartı Blokelendi";
                case ErrEnum.APP_ERR_GPRS_NO_SIGNAL: return "GPRS hatası : Sinyal Yok";
                case ErrEnum.APP_ERR_GPRS_DISCONNCTED: return "GPRS hatası : Bağlantı Hatası";
                case ErrEnum.APP_ERR_GPRS_UNDEFINED: return "GPRS hatası : Tanımsız";
                case ErrEnum.APP_ERR_SSL_PROFILE: return "SSL Profil Hatası ";
                case ErrEnum.APP_ERR_WRONG_SERVICE_CARD: return "Hatalı Servis Kartı";
                case ErrEnum.APP_ERR_COMMUNICATION_CHANNEL_NOT_DEFINED: return "Haberleşme Kanalı Tanımlı Değil";
                // The certificate cases name which certificate is missing: GIB root and sub-root,
                // TSM root and sub-root, OKTEM, GIB signing and GIB encryption, and TSM signing.
                // The message alone is enough to tell them apart.
                case ErrEnum.APP_ERR_GIB_ROOT_CERT_NOT_FOUND: return "GIB Kök Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_GIB_SUB_ROOT_CERT_NOT_FOUND: return "GIB Alt Kök Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_TSM_ROOT_CERT_NOT_FOUND: return "TSM Kök Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_TSM_SUB_ROOT_CERT_NOT_FOUND: return "TSM Alt Kök Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_OKTEM_CERT_NOT_FOUND: return "OKTEM Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_GIB_SIGN_CERT_NOT_FOUND: return "GIB İmza Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_GIB_SIFRE_CERT_NOT_FOUND: return "GIB Şifre Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_TSM_SIGN_CERT_NOT_FOUND: return "TSM İmza Sertifikası Bulunamadı";
                case ErrEnum.APP_ERR_PACK_GIB: return "GIB Paketinde Sorun Bulundu";
                case ErrEnum.APP_ERR_GIB_CERT: return "GIB Sertifika Hatası";
                case ErrEnum.APP_ERR_DATABASE_SILINMIS: return "Veritabanı Silinmiş";
                // File and memory errors. APP_ERR_FILE_OPEN gives the same "Dosya Açma Hatası" as
                // DLL_RETCODE_FILE_OPEN_ERR further down, so the message does not say on which
                // side of the link the file failed.
                case ErrEnum.APP_ERR_FILE_COPY: return "Dosya Kopyalama Hatası";
                case ErrEnum.APP_ERR_FILE_OPEN: return "Dosya Açma Hatası";
                case ErrEnum.APP_ERR_FILE_READ: return "Dosya Okuma Hatası";
                case ErrEnum.APP_ERR_FILE_WRITE: return "Dosya Yazma Hatası";
                case ErrEnum.APP_ERR_BUFFER_MALLOC: return "Buffer Malloc Hatası";
                case ErrEnum.APP_ERR_FILE_SEEK: return "Dosya Seek Hatası";
                case ErrEnum.APP_ERR_FILE_EOF: return "Dosya EOF Hatası";
                case ErrEnum.APP_ERR_FILE_MOUNT: return "Volume Mount Hatası";
                // The APP_ERR_GMP_ cases, without the 3, carry the "GMP" label in their text. The
                // APP_ERR_GMP3_ block below mostly drops its label.
                case ErrEnum.APP_ERR_GMP_PROTOCOL: return "GMP Protokol Hatası";
                case ErrEnum.APP_ERR_GMP_VERIFICATION: return "GMP Doğrulama Hatası";
                case ErrEnum.APP_ERR_GMP_LRC: return "GMP LRC Hatası";
                case ErrEnum.APP_ERR_COMPONENT_ABSENT: return "Komponent Bulunamadı";
                case ErrEnum.APP_ERR_SQL: return "SQL Hatası";
                case ErrEnum.APP_ERR_GMP_RESPONSE_CODE_ERROR: return "GMP Hata Kodu Hatası";
                case ErrEnum.APP_ERR_FRAM_Z_REPORT_UPDATE: return "FRAM Z Raporu Güncelleme Hatası";
                case ErrEnum.APP_ERR_DAILY_WRITE: return "Günlük Hafıza Yazma Hatası";
                case ErrEnum.APP_ERR_FISCAL_CUMULATIVE_WRITE: return "Mali Kümülatif Yazma Hatası";
                case ErrEnum.APP_ERR_GMP_PROTOCOL_CANNOT_RECEIVED_FULL_MESSAGE: return "GMP Tüm Mesaj Alınamadı";
                case ErrEnum.APP_ERR_GMP_PROTOCOL_TPDU_NOT_RECEIVED: return "GMP TPDU Alınamadı";
                case ErrEnum.APP_ERR_GMP_EFTPOS_BAGLANTISI_BULUNAMADI: return "EFTPOS Bağlantısı Bulunamadı";
                case ErrEnum.APP_ERR_GMP_GIB_KEY_IMZA_VERIFICATION: return "GMP GIB Key İmza Doğrulama Hatası";
                case ErrEnum.APP_ERR_GMP_GIB_SHA2_IDENTIFIER: return "GMP GIB SHA2 Identifier";
                case ErrEnum.APP_ERR_GMP_MISSING_GROUP: return "GMP Eksik Grup Hatası";
                case ErrEnum.APP_ERR_GMP_BUFFER_ERROR: return "GMP Buffer Hatası";
                case ErrEnum.APP_ERR_GMP_PADDING_ERROR: return "GMP Padding Hatası";
                case ErrEnum.APP_ERR_GMP_TREK_TRAK_MISMATCH: return "GMP TRAK/TREK Uyuşmazlığı";
                case ErrEnum.APP_ERR_GMP_TSM_KEY_IMZA_VERIFICATION: return "GMP TSM Key İmza Doğrulama Hatası";
                case ErrEnum.APP_ERR_GMP_NEGATIVE_TRANSACTION: return "GMP Negatif İşlem";
                case ErrEnum.APP_ERR_GMP_UNEXPECTED_RESULT: return "GMP Beklenmeyen Sonuç";
                // From here the APP_ERR_GMP3_ members follow. Their texts mostly omit GMP3, so
                // "CRC Hatası", "STX Hatası", "ETX Hatası", "NACK Hatası" and "ACK Hatası" in this
                // block read exactly like the DLL_RETCODE_ texts further down.
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_OKC_MODEL: return "Tanımsız OKC Modeli";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_OKC_VENDOR: return "Tanımsız OKC Vendor";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_OKC_SICILNO: return "Tanımsız OKC Sicil No";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_CIHAZ_MODEL: return "Tanımsız Cihaz Modeli";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_CIHAZ_VENDOR: return "Tanımsız Cihaz Vendor";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_CIHAZ_SERINO: return "Tanımsız Cihaz Seri No";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_MSG_TYPE: return "Tanımsız Mesaj Tipi";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_MISSING_PARAMETER: return "Tanımsız Eksik Parametre";
                case ErrEnum.APP_ERR_GMP3_INVALID_SEQUENCE_NUMBER: return "Geçersiz Sıra Numarası";
                case ErrEnum.APP_ERR_GMP3_INVALID_DATE_TIME: return "Geçersiz Tarih/Zaman";
                case ErrEnum.APP_ERR_GMP3_MISSING_TDES_KEY: return "TDES Key Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_INVALID_KCV: return "Geçersiz KCV";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_STATUS: return "Tanımsız Status";
                case ErrEnum.APP_ERR_GMP3_TIMEOUT: return "Zaman Aşımı";
                case ErrEnum.APP_ERR_GMP3_CERTIFICATE: return "Sertifika Hatası";
                case ErrEnum.APP_ERR_GMP3_VERIFY: return "Doğrulama Hatası";
                case ErrEnum.APP_ERR_GMP3_INVALID_HANDLE: return "Geçersiz Handle Değeri";
                case ErrEnum.APP_ERR_GMP3_CRC: return "CRC Hatası";
                case ErrEnum.APP_ERR_GMP3_LEN: return "Uzunluk Hatası";
                case ErrEnum.APP_ERR_GMP3_STX: return "STX Hatası";
                case ErrEnum.APP_ERR_GMP3_ETX: return "ETX Hatası";
                case ErrEnum.APP_ERR_GMP3_NACK: return "NACK Hatası";
                case ErrEnum.APP_ERR_GMP3_ACK: return "ACK Hatası";
                case ErrEnum.APP_ERR_GMP3_RECEIVE: return "Mesaj Alma Hatası";
                case ErrEnum.APP_ERR_GMP3_SEND: return "Mesaj Gönderim Hatası";
                case ErrEnum.APP_ERR_GMP3_PARSE: return "Parse Hatası";
                case ErrEnum.APP_ERR_GMP3_USER_BREAK: return "Kullanıcı Kesintisi";
                case ErrEnum.APP_ERR_GMP3_PROTOCOL: return "Protokol Hatası";
                // Pairing is also reported by DLL_RETCODE_PAIRING_REQUIRED with close but not
                // identical wording ("Eşleşme Yapılmalı"). A caller matching on text would need
                // both strings.
                case ErrEnum.APP_ERR_GMP3_PAIRING_REQUIRED: return "Eşleşme Yapılması Gerekli";
                case ErrEnum.APP_ERR_GMP3_UNKNOWN_DEVICE: return "Bilinmeyen Cihaz";
                case ErrEnum.APP_ERR_GMP3_VERSION_MISMATCH: return "Versiyon Uyuşmazlığı";
                case ErrEnum.APP_ERR_GMP3_NO_PRIME_NUMBER: return "Prime Number Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_PERMISSION: return "Yetki Hatası";
                case ErrEnum.APP_ERR_GMP3_INCORRECT_DEVICE: return "Yanlış Cihaz";
                case ErrEnum.APP_ERR_GMP3_MEMORY_READ_ERROR: return "Bellek Okuma Hatası";
                case ErrEnum.APP_ERR_GMP3_MEMORY_WRITE_ERROR: return "Belleğe Yazma Hatası";
                case ErrEnum.APP_ERR_GMP3_MEMORY_ERASE_ERROR: return "Bellek Silme Hatası";
                case ErrEnum.APP_ERR_GMP3_APP_CHECKSUM_MISMATCH: return "Hash Değerleri Uyuşmadı";
                case ErrEnum.APP_ERR_GMP3_APP_DATE_EXPIRED: return "Uygulama Tarihi Geçmiş";
                case ErrEnum.APP_ERR_GMP3_TCP_RECEIVE_ERROR: return "TCP Mesaj Alma Hatası";
                case ErrEnum.APP_ERR_GMP3_NO_HANDLE: return "Handle Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_PING: return "Ping Hatası";
                case ErrEnum.APP_ERR_GMP3_TCP_NO_DATA: return "TCP Mesaj Alınamadı";
                case ErrEnum.APP_ERR_GMP3_EOT: return "EOT Hatası";
                case ErrEnum.APP_ERR_GMP3_TAG_NOT_AVAILABLE: return "Uygun Olmayan Tag";
                case ErrEnum.APP_ERR_GMP3_ENCRYPT_DECRYPT: return "Şifreleme Hatası";
                case ErrEnum.APP_ERR_GMP3_MESSAGE_TYPE: return "Mesaj Tipi Hatalı";
                case ErrEnum.APP_ERR_GMP3_DECOMPRESS: return "Paket Açma Hatası";
                // The merchant and branch unique-id codes keep "Merchant" in English inside
                // Turkish text, while the branch text is fully Turkish.
                case ErrEnum.APP_ERR_GMP3_INVALID_MERCHANT_UNIQUE_ID: return "Geçersiz Merchant Eşsiz Numarası";
                case ErrEnum.APP_ERR_GMP3_INVALID_BRANCH_UNIQUE_ID: return "Geçersiz Şube Eşsiz Numarası";
                case ErrEnum.APP_ERR_GMP3_DATA_GROUP_NOT_FOUND: return "GMP3 Veri Grubu Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_VERIFY_GROUP_NOT_FOUND: return "GMP3 Onay Grubu bulunamadı";
                case ErrEnum.APP_ERR_GMP3_VERIFY_GROUP_MISMATCH: return "GMP3 Onay Grubu uyumsuz";
                case ErrEnum.APP_ERR_GMP3_RECEIPT_CAN_NOT_VOID: return "GMP3 Fişi iptal edilemez";
                case ErrEnum.APP_ERR_GMP3_BITMAP_NOT_EXIST: return "Bitmap yok";
                case ErrEnum.APP_ERR_GMP3_LRC: return "GMP3 LRC hatası";
                case ErrEnum.APP_ERR_GMP3_PAYMENT_CAN_NOT_VOID: return "GMP3 Ödeme iptal edilemez";
                case ErrEnum.APP_ERR_GMP3_NO_TICKET_TO_VOID: return "Fiş başlatılmamış";
                case ErrEnum.APP_ERR_GMP3_PAYMENT_KDV_NOT_AVAILABLE: return "Odeme KDV Oranı Geçersiz";
                // "Geçersiz Ürün" is returned both here and for APP_ERR_GMP3_FIS_ITEM_NOT_ALLOWED.
                // In the same way, "Geçersiz Fiş Tipi" is shared by APP_ERR_INVALID_TICKET_TYPE
                // and APP_ERR_GMP3_TICKET_TYPE.
                case ErrEnum.APP_ERR_GMP3_ITEM_NOT_AVAILABLE: return "Geçersiz Ürün";
                case ErrEnum.APP_ERR_GMP3_OKC_KISIM_UNKNOWN: return "Bilinmeye Kısım";
                case ErrEnum.APP_ERR_GMP3_DOVIZ_UNKNOWN: return "Bilinmeyen Döviz";
                case ErrEnum.APP_ERR_GMP3_KASIYER_UNKNOWN: return "Biinmeyen Kasiyer";
                case ErrEnum.APP_ERR_GMP3_FUNC_OKC_PARAMETRE: return "Parametre Yükleme Başarısız";
                case ErrEnum.APP_ERR_GMP3_FATURA_ODEME_PARAMETRE: return "Fatura Ödeme Parametre Hatası";
                // Z and X report failures get separate texts. APP_ERR_GMP3_Z_REQUIRED below says a
                // Z report must be taken, which is a precondition rather than a failure of the
                // report itself.
                case ErrEnum.APP_ERR_GMP3_Z_RAPOR: return "Z Raporu Hatası";
                case ErrEnum.APP_ERR_GMP3_X_RAPOR: return "X Raporu Hatası";
                case ErrEnum.APP_ERR_GMP3_BATTERY_LEVEL: return "Pil Seviyesi";
                case ErrEnum.APP_ERR_GMP3_EKU_RAPOR_TYPE: return "EKU Rapor Tipi Hatalı";
                case ErrEnum.APP_ERR_GMP3_EKU_STATE: return "EKU Durum Hatası";
                case ErrEnum.APP_ERR_GMP3_ECR_NOT_FISCAL: return "Mali Olmayan OKC";
                case ErrEnum.APP_ERR_GMP3_NO_FUNCTION: return "Fonkisyon Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_MALI_KUMULATIF_RAPOR: return "Mali Kümülatif Rapor Hatası";
                case ErrEnum.APP_ERR_GMP3_SINEMA_BILET_DESTEGI: return "Sinema Bilet Desteklenmiyor";
                case ErrEnum.APP_ERR_GMP3_PARAMETRE_HATASI: return "Parametre Hatası";
                case ErrEnum.APP_ERR_GMP3_Z_REQUIRED: return "Z Alınmalı";
                case ErrEnum.APP_ERR_GMP3_UNSUPPORTED: return "GMP3 Desteklenmiyor";
                case ErrEnum.APP_ERR_GMP3_SINEMA_URUN_SAYISI: return "Sinema Ürün Sayısı Hatalı";
                case ErrEnum.APP_ERR_GMP3_PAYMENT_CANCELLED: return "Ödeme İptal Hatası";
                case ErrEnum.APP_ERR_GMP3_ITEM_URUN_SAYISI: return "Ürün Sayısı Hatalı";
                case ErrEnum.APP_ERR_GMP3_RESOURCE_PROBLEM: return "GMP3 Kaynak Problemi Oluştu";
                case ErrEnum.APP_ERR_GMP3_PLU_NOT_FOUND: return "PLU Barkodu Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_NOT_PROPER_DISCOUNT: return "GMP3 Uygun olmayan İndirim";
                case ErrEnum.APP_ERR_GMP3_BIRIM_NOT_FOUND: return "GMP3 Birim Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_MIKTAR_NOT_FOUND: return "Miktar Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_URUN_ADI_NOT_FOUND: return "Ürün Adı Bulunamadı";
                // "Tutar Bulunamadı" (amount not found) is also the text for APP_ERR_NO_AMOUNT.
                // Two codes from different groups therefore give one message.
                case ErrEnum.APP_ERR_GMP3_TUTAR_NOT_FOUND: return "Tutar Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_UNKNOWN_ISLEM_TIPI: return "Bilinmeyen İşlem Tipi";
                case ErrEnum.APP_ERR_GMP3_VERGI_NOT_AVAILABLE: return "Geçersiz Vergi Oranı";
                case ErrEnum.APP_ERR_GMP3_ISLEM_NOT_ALLOWED: return "Geçersiz İşlem";
                case ErrEnum.APP_ERR_GMP3_CURRENCY_NOT_AVAILABLE: return "Geçersiz Kur Bilgisi";
                case ErrEnum.APP_ERR_GMP3_FIS_ITEM_NOT_ALLOWED: return "Geçersiz Ürün";
                case ErrEnum.APP_ERR_GMP3_FATURA_PARAMETER_MISSING: return "Eksik Fatura Parametresi";
                case ErrEnum.APP_ERR_GMP3_FATURA_TARIHI_MISSING: return "Eksik Fatura Tarihi";
                // The two amount codes are opposites: an amount was given where none is needed, or
                // none was given where one is required. The texts "Tutar Gerekmez" and "Tutar
                // Gerekli" differ by a single word.
                case ErrEnum.APP_ERR_GMP3_TUTAR_NOT_REQUIRED: return "Tutar Gerekmez";
                case ErrEnum.APP_ERR_GMP3_TUTAR_REQUIRED: return "Tutar Gerekli";
                case ErrEnum.APP_ERR_GMP3_INCORRECT_PASSWORD: return "Yanlış Şifre";
                case ErrEnum.APP_ERR_GMP3_INACTIVE_CASHIER_INDEX: return "İnaktif Kasiyer İndex";
                case ErrEnum.APP_ERR_GMP3_APPLICATION_NOT_FOUND: return "Uygulama Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_UNDEFINED_TAG: return "Tanımsız Tag";
                case ErrEnum.APP_ERR_GMP3_SAVE_ECR_HEADER: return "OKC Başlık Kaydetme Hatası";
                case ErrEnum.APP_ERR_GMP3_INVALID_RECIPT_LIMIT: return "Geçersiz Fiş Limiti";
                case ErrEnum.APP_ERR_GMP3_ADVANCE: return "Avans Hatası";
                case ErrEnum.APP_ERR_GMP3_PAYMENT: return "Ödeme Hatası";
                case ErrEnum.APP_ERR_GMP3_TRANSACTION_IS_ACTIVE: return "İşlem Aktif";
                case ErrEnum.APP_ERR_GMP3_FATURA_TYPE_NOT_AVAILABLE: return "Fatura Tipi Geçersiz";
                case ErrEnum.APP_ERR_GMP3_FATURA_INVALID_TCK: return "Fatura TCK Geçersiz";
                case ErrEnum.APP_ERR_INVALID_UNIQUE_ID: return "Geçersiz Eşsiz Numara";
                case ErrEnum.APP_ERR_GMP3_TICKET_TYPE: return "Geçersiz Fiş Tipi";
                case ErrEnum.APP_ERR_GMP3_SETTINGS: return "GMP3 Ayar Hatası";
                case ErrEnum.APP_ERR_GMP3_BITMAP: return "Bitmap Hatası";
                case ErrEnum.APP_ERR_GMP3_FILE: return "Dosya Hatası";
                // The password cases separate admin password blocked, cashier password blocked and
                // cashier password wrong. The three texts name which password is involved.
                case ErrEnum.APP_ERR_GMP3_ADMIN_PASSWORD_BLOCKED: return "Yönetici Şifre Blokelendi";
                case ErrEnum.APP_ERR_GMP3_CASHIER_PASSWORD_BLOCKED: return "Kasiyer Şifresi Blokelendi";
                case ErrEnum.APP_ERR_GMP3_CASHIER_PASSWORD_INCORRECT: return "Kasiyer Şifresi Yalnış";
                case ErrEnum.APP_ERR_GMP3_VAS_SUPPORT: return "VAS Uygulama Destekleme Hatası";
                case ErrEnum.APP_ERR_GMP3_OTOPARK_PARAMETER: return "Otopark Parametre Hatası";
                case ErrEnum.APP_ERR_GMP3_CUSTOMER_INFO: return "Müşteri Bilgisi Hatası";
                case ErrEnum.APP_ERR_GMP3_FISEKU_PING_ERROR: return "FISEKU Ping Hatası";
                case ErrEnum.APP_ERR_GMP3_TICKET_SALE_NOT_ALLOWED: return "Bilet Satış Yapılamaz";
                case ErrEnum.APP_ERR_GMP3_INVALID_CASHIER_PASSWORD: return "Geçersiz Kasiyer Şifresi";
                case ErrEnum.APP_ERR_GMP3_INVALID_CASHIER_NAME: return "Geçersiz Kaziyer Adı";
                case ErrEnum.APP_ERR_GMP3_ITEM_NOT_ALLOWED_TO_INC_DEC: return "İndirim ,  Arttırım Yapılamaz";
                // The monthly report cases split the failure by step (write, read, send, FRAM read
                // and write, fiscal cumulative, no record). The daily FRAM read and write codes
                // sit in the same run of cases.
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT: return "Aylık Rapor Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_WRITE_ERROR: return "Aylık Rapor Yazma Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_READ_ERROR: return "Aylık Rapor Okuma Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_SEND_ERROR: return "Aylık Rapor Gönderme Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_FRAM_READ_ERROR: return "Aylık Rapor FRAM Okuma Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_FRAM_WRITE_ERROR: return "Aylık Rapor FRAM Yazma Hatası";
                case ErrEnum.APP_ERR_GMP3_DAILY_REPORT_FRAM_READ_ERROR: return "Günlük Rapor FRAM Okuma Hatası";
                case ErrEnum.APP_ERR_GMP3_DAILY_REPORT_FRAM_WRITE_ERROR: return "Günlük Rapor FRAM Yazma Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_REPORT_FISCAL_CUMULATIVE: return "Aylık Rapor Fiscal Kumulatif Hatası";
                case ErrEnum.APP_ERR_GMP3_MONTHLY_NO_RECORD: return "Aylık Rapor Kaydı Bulunamadı";
                case ErrEnum.APP_ERR_GMP3_TERMINAL_NOT_FISCAL: return "Terminal Mali Değil";
                // The text for APP_ERR_GMP3_NO_EMPTY_KEY_SLOT reads "too many communication
                // channels defined". It is returned exactly as written.
                case ErrEnum.APP_ERR_GMP3_NO_EMPTY_KEY_SLOT: return "Çok Sayıda Haberleşme Kanalı Tanımlı";
                // The ING_PRN_RET_ printer codes return English text up to
                // ING_PRN_RET_ECR_NOT_SUPPORT_EXTERNAL_PRINTER and Turkish text from
                // ING_PRN_RET_ECR_NOT_FOUND_PRINTER on. The language of the result depends on
                // which printer code arrives, whatever the method name says.
                case ErrEnum.ING_PRN_RET_NO_PAPER: return "Out of paper";
                case ErrEnum.ING_PRN_RET_PORT_NOT_OPENED: return "Port for printer is not opened.";
                case ErrEnum.ING_PRN_RET_PORT_NOT_CONNECT: return "Connection can not established between ECR and external printer port to print.";
                case ErrEnum.ING_PRN_RET_PORT_DATA_NOT_SENT: return "Data is not sent to the external printer port.";
                case ErrEnum.ING_PRN_RET_PORT_DATA_NOT_RECEIVED: return "Data is not received from the external printer port.";
                case ErrEnum.ING_PRN_RET_DRIVER_NOT_INIT: return "Driver is not initiated.";
                case ErrEnum.ING_PRN_RET_INVALID_LENGTH: return "Lenght of printer is not suitable for printout.";
                case ErrEnum.ING_PRN_RET_INVALID_SIZE: return "Invalid command size.";
                case ErrEnum.ING_PRN_RET_LENGTH_IS_ZERO: return "Width of line is zero.";
                case ErrEnum.ING_PRN_RET_LEN_IS_ZERO: return "Length zero error";
                case ErrEnum.ING_PRN_RET_POINTER_IS_NULL: return "Null pointer error.";
                case ErrEnum.ING_PRN_RET_INVALID_LIMITS: return "Limit error for hardware driver definitions";
                case ErrEnum.ING_PRN_RET_IDLE_COMMINICATION_ERROR: return "External printer communication error.";
                case ErrEnum.ING_PRN_RET_INTERNAL_PRINTER_ACQUIRE_ERROR: return "Internal printer is not acquired on IDLE";
                case ErrEnum.ING_PRN_RET_UNKNOWN: return "Unknown error occured.";
                case ErrEnum.ING_PRN_RET_FUNCTION_NOT_FOUND: return "Callback function is not found";
                case ErrEnum.ING_PRN_RET_HANDLE_ERROR: return "External error handle error";
                // These printer texts state how much was printed. A font missing from the font
                // file or margins that are too big print nothing. A character missing from the
                // font still prints the message without that character, so only that last case is
                // a partial print.
                case ErrEnum.ING_PRN_RET_FONT_IS_NOT_IN_FONT_FILE: return "The font is not in the font file: nothing is printed.";
                case ErrEnum.ING_PRN_RET_CHAR_IS_NOT_IN_FONT: return "A character of the message is not in the font. Message is printed without missing characters.";
                case ErrEnum.ING_PRN_RET_MARGINS_ARE_TOO_BIG: return "Margins are too big: nothing is printed.";
                case ErrEnum.ING_PRN_RET_BARCODE_MESSAGE_TOO_LONG: return "Barcode data is too long.";
                case ErrEnum.ING_PRN_RET_BARCODE_INVALID_CHAR: return "Barcode contains incalid characters";
                case ErrEnum.ING_PRN_RET_BARCODE_INVALID_PARAMETER: return "Invalid barcode parameter";
                case ErrEnum.ING_PRN_RET_TYPE_NOT_SUPPORTED: return "Type of barcode/ QR is not supported";
                case ErrEnum.ING_PRN_RET_IDLE_NOT_SUPPORT_COMMAND: return "Print command is not supported by IDLE.";
                case ErrEnum.ING_PRN_RET_MEMORY_ERROR: return "Memory Error occured";
                case ErrEnum.ING_PRN_RET_BITMAP_FORMAT_ERROR: return "Bitmap format error occured";
                case ErrEnum.ING_PRN_RET_NO_CURRENT_OUTPUT: return "Current output is not found.";
                case ErrEnum.ING_PRN_RET_PRINTER_CLOSED: return "Print process has been closed.";
                case ErrEnum.ING_PRN_RET_NO_IMG_DATA: return "Image data was not found.";
                case ErrEnum.ING_PRN_RET_EKU_SEND_ERROR: return "Message is not sent to ECR by IDLE";
                case ErrEnum.ING_PRN_RET_EKU_FUNCTION_NOT_SUPPORTED: return "ECR function is not supported";
                case ErrEnum.ING_PRN_RET_QR_NOT_GENERATED: return "QR Code is not generated.";
                case ErrEnum.ING_PRN_RET_QR_CONVERT_ERROR: return "QR Code is not conterted.";
                case ErrEnum.ING_PRN_RET_FILE_WRITE_ERROR: return "Write error on filesystem";
                case ErrEnum.ING_PRN_RET_EXTERNAL_PRINTER_NOT_RESPOND: return "External printer is not responding";
                case ErrEnum.ING_PRN_RET_EXTERNAL_PRINTER_TO: return "External printer timeout";
                // The text tells the user to put the portable device on its cradle before
                // printing. It is one of the printer messages that carry a step to take.
                case ErrEnum.ING_PRN_RET_PORTABLE_TERMINAL_NOT_ON_BASE: return "Print error - put the device on cradle";
                case ErrEnum.ING_PRN_RET_NO_TSM_AUTHORITY: return "External printer is not authorized on TSM";
                case ErrEnum.ING_PRN_RET_ECR_NOT_SUPPORT_EXTERNAL_PRINTER: return "External printer is not supported by ECR application";
                case ErrEnum.ING_PRN_RET_ECR_NOT_FOUND_PRINTER: return "Yazıcı bulunamadı.";
                case ErrEnum.ING_PRN_RET_EXTERNAL_NOT_SUPPORTED_FOR_TERMINAL: return "Bu cihaz modelinde harici cihaz desteklenmiyor.";
                case ErrEnum.ING_PRN_RET_PRINT_HANDLE_CANT_OPEN_FOR_CLESS: return "Cless driver açık olduğu için handle açılamadı.";
                case ErrEnum.ING_PRN_RET_IMAGE_WIDTH_INVALID: return "Yazdırılmak istenilen resmin genişliği yazdırılamayacak kadar büyük.";
                case ErrEnum.ING_PRN_RET_VOLITE_WRITE_ERROR: return "Yazıcının Volitile memory sine yazılamadı.";
                case ErrEnum.ING_PRN_RET_EXTERNAL_PRINTER_CHANGED: return "Harici yazıcı değişmiş.";
                case ErrEnum.ING_PRN_RET_ALREADY_USED_EXTERNAL_PRINTER: return "Zaten bu yazıcı kullanılmakta.";
                case ErrEnum.ING_PRN_RET_INVALID_VOLUME_NAME: return "Yadırılmak istenen dosyanın volum ismi geçersiz.";
                case ErrEnum.ING_PRN_RET_FILE_CAN_NOT_OPEN: return "Yadırılmak istenen dosya açılamadı.";
                case ErrEnum.ING_PRN_RET_FILE_CAN_NOT_READ: return "Yadırılmak istenen dosya okunamadı.";
                case ErrEnum.ING_PRN_RET_COMMAND_NOT_SUPPORTED: return "Belirtilen yazıcı için komut desteklenmiyor.";
                // The last two printer cases report a command the chosen printer does not support,
                // and a command accepted only for the FrontStation.
                case ErrEnum.ING_PRN_RET_COMMAND_NOT_FOR_FRONT_STATION: return "Sadece FrontStation için komut kabul ediliyor.";
                // DLL_RETCODE_ codes come from the link between this host and the device: port
                // handling, framing (STX, ETX, EOT, ACK, NAK), checksums (CRC, LRC), session ids,
                // encryption and compression. Their texts are short, and several repeat GMP3 texts
                // word for word.
                case ErrEnum.DLL_RETCODE_PORT_NOT_OPEN: return "Port Açılamadı";
                case ErrEnum.DLL_RETCODE_ECR_DATA_ERR: return "OKC Data Hatası";
                case ErrEnum.DLL_RETCODE_POS_DATA_ERR: return "POS Data Hatası";
                case ErrEnum.DLL_RETCODE_TIMEOUT: return "Zaman Aşımı";
                case ErrEnum.DLL_RETCODE_DATA_SEND_ERR: return "Data Gönderim Hatası";
                case ErrEnum.DLL_RETCODE_LENGHT_ERR: return "Uzunluk Hatası";
                case ErrEnum.DLL_RETCODE_SESSIONID_ERR: return "Oturum ID Hatası";
                case ErrEnum.DLL_RETCODE_DATA_RECV_ERR: return "Data Alım Hatası";
                case ErrEnum.DLL_RETCODE_RETRY_ERR: return "Tekrar Deneme Hatası";
                case ErrEnum.DLL_RETCODE_RECV_EOT: return "EOT Alınamadı";
                case ErrEnum.DLL_RETCODE_LEN_TOO_LONG: return "Uzunluk Çok Büyük";
                case ErrEnum.DLL_RETCODE_FAIL: return "Başarısız İşlem";
                case ErrEnum.DLL_RETCODE_ERROR_STX: return "STX Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_ETX: return "ETX Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_CRC: return "CRC Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_MSGTYPE: return "Mesaj Tipi Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_ERR: return "ERR Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_SID: return "SID Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_EOT: return "EOT Hatası";
                case ErrEnum.DLL_RETCODE_STATUS_CODE_ERR: return "Status Kodu Hatası";
                case ErrEnum.DLL_RETCODE_LEN_TOO_SHORT: return "Uzunluk Çok Küçük";
                case ErrEnum.DLL_RETCODE_DEMO_VERSION: return "Demo Versiyon Hatası";
                case ErrEnum.DLL_RETCODE_FILE_OPEN_ERR: return "Dosya Açma Hatası";
                case ErrEnum.DLL_RETCODE_KEY_ERROR: return "Key hatası";
                case ErrEnum.DLL_RETCODE_TERMSN_ERROR: return "Terminal Seri No Hatası";
                case ErrEnum.DLL_RETCODE_ERROR_LRC: return "LRC Hatası";
                case ErrEnum.DLL_RETCODE_REC_EOT_OK: return "EOT Alındı";
                case ErrEnum.DLL_RETCODE_ACK_NOT_RECEIVED: return "ACK Alınamadı";
                // Terminal busy is reported like any other code. The switch gives it no special
                // treatment, so any waiting or retry must rest on the code, not on this text.
                case ErrEnum.DLL_RETCODE_RECV_BUSY: return "Terminal Meşgul";
                case ErrEnum.DLL_RETCODE_RECV_ACK: return "ACK Hatası";
                case ErrEnum.DLL_RETCODE_RECV_NAK: return "NACK Hatası";
                case ErrEnum.DLL_RETCODE_INTERCHAR_TIMEOUT: return "Intercharacter Timeout";
                case ErrEnum.DLL_RETCODE_PAIRING_REQUIRED: return "Eşleşme Yapılmalı";
                case ErrEnum.DLL_RETCODE_WORG_PING_RETURN: return "Yalnış Ping Cevabı";
                case ErrEnum.DLL_RETCODE_MEMORY_ERROR: return "Bellek Hatası";
                case ErrEnum.DLL_RETCODE_ECR_VALUE_ERROR: return "OKC Değer Hatası";
                case ErrEnum.DLL_RETCODE_PORT_OPEN_ERROR: return "Port Açma Hatası";
                case ErrEnum.DLL_RETCODE_JSON_ERROR: return "Json Hatası";
                case ErrEnum.DLL_RETCODE_ECR_VERSION_TOO_OLD: return "OKC Verisyonu Çok Eski";
                case ErrEnum.DLL_RETCODE_PROCESSING_NUMBER_MISMATCH: return "İşlem Sıra Numarası Uyuşmazlığı";
                case ErrEnum.DLL_RETCODE_DECRYPTION_ERR: return "Şifre Çözme Hatası";
                case ErrEnum.DLL_RETCODE_HASH_CALCULATE_ERROR: return "Hash Hesap Hatası";
                case ErrEnum.DLL_RETCODE_INVALID_STRUCT_SIZE: return "Geçersiz Yapı Uzunluğu";
                case ErrEnum.DLL_RETCODE_COMPRESSION_ERR: return "Sıkıştırma Hatası";
                case ErrEnum.DLL_RETCODE_DECOMPRESSION_ERR: return "Paket Açma Hatası";
                case ErrEnum.DLL_RETCODE_PRIME_NUMBER_ERR: return "Prime Number Hatası";
                case ErrEnum.DLL_RETCODE_ENCRYPTION_ERR: return "Şifreleme Hatası";
                case ErrEnum.DLL_RETCODE_PADDING_ERROR: return "Padding Hatası";
                // The text describes a mismatch between the encrypted and the plain form of a
                // packet. It is the longest of the link-layer messages.
                case ErrEnum.DLL_RETCODE_ENC_DEC_MISTMATCH_ERROR: return "Şifreli Paket ile Şifresiz Paket Uyuşmazlığı";
                // The text says the entered amount or points do not suit the transaction type.
                // This is one of the few DLL_RETCODE_ messages about the content of a sale rather
                // than the link.
                case ErrEnum.DLL_RETCODE_INVALID_AMOUNT: return "Girilen tutar veya puan işlem tipine uygun değil";
                case ErrEnum.DLL_RETCODE_OLD_STYLE_FUNCTION_CALL_ERROR: return "Eski tip konksiyon çağırılması hatası";
                case ErrEnum.DLL_RETCODE_NEW_STYLE_FUNCTION_CALL_ERROR: return "Yeni tip konksiyon çağırılması hatası";
                case ErrEnum.DLL_RETCODE_INTERFACE_HANDLE_ERROR: return "Interface Handlle Hatası";
                case ErrEnum.DLL_RETCODE_INVALID_INTERFACE_HANDLE: return "Geçersiz Interface Handle";
                case ErrEnum.DLL_RETCODE_XML_FILE_ERROR: return "Xml Dosya Hatası";
                case ErrEnum.DLL_RETCODE_INTERFACE_ID_ALREADY_EXIST: return "Interface IDsi Zaten mevcut";
                // The text itself states a limit: data sent to the front printer may not exceed
                // 2000 bytes. The method only reports this and checks no size.
                case ErrEnum.DLL_RETCODE_PRINTER_FRONT_STATION_BUFFER_ERROR: return "Ön Printera gönderilen datanın boyutu 2000 byte'i geçemez";
                // Every ErrEnum member without a case above, and any number cast to ErrEnum that
                // names no member, ends here.
                default:
                    {
                        // An empty string is returned, not null, so the result can be shown or
                        // concatenated without a null check. A new ErrEnum member will show a
                        // blank message until a case for it is added above.
                        return "";
                    }
            }
        }
    }
}
