/*
 * These tests drive the service's api/okc endpoints over HTTP through the base class helpers. They
 * check success flags, error messages, returned lists and the text the register writes to the
 * console. Each test gets a new host and a zeroed transaction handle, and most call start first.
 * Whether a receipt is still open is probed with FisAcik, which posts a Z report, so closing a
 * receipt and then calling FisAcik also takes the day's Z report. Calls within a test run in
 * order: receipt, payments, then the check.
 */
using System.Linq;
using Xunit;

namespace NorsaVio.IngenicoApi.Tests
{
    /// <summary>
    /// Each job of OkcController through the service and the stand-in register, then the rules the
    /// jobs rest on.
    /// </summary>
    public class OkcControllerTests : OkcTestBase
    {
        [Fact]
        public void Start_PairsWithTheRegister_AndVoidsAndClosesAReceiptLeftOpen()
        {
            Assert.True(Success(Post("start")));
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 5.00m));
            Ode(0, 2.00m);
            // A second start runs while the receipt is open with 2.00 paid against 5.00. The
            // captured output shows that payment being voided and then the whole receipt being
            // voided.
            var printed = Yazdirilan(() => Post("start"));
            Assert.Contains("ÖDEME İPTAL 0001 2.00", printed);
            Assert.Contains("FİŞ İPTAL 5.00", printed);
            Assert.False(FisAcik());
        }

        [Fact]
        public void FisGonder_BeforeStart_PairsOnceAndGoesThrough()
        {
            // No start call comes before this sale, yet the receipt and its payment still succeed.
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 10.00m));
            Ode(0, 10.00m);
            Assert.False(FisAcik());
        }

        [Fact]
        public void FisGonder_SalesReceipt_LinesDiscountsAndDecimalQuantityMakeTheTotal()
        {
            Post("start");
            // 1.250 kg x 10.00 = 12.50 less 0.50, 2 x 3.00 = 6.00, less 1.00 on the receipt: 17.00.
            FisGonder(0, 1.00m, Satir("Elma", "kg", 1.250m, 10.00m, 0.50m), Satir("Su", "adet", 2, 3.00m));
            // Paying 16.99 against 17.00 leaves 0.01 due, so the receipt stays open until the next
            // payment.
            Ode(0, 16.99m);
            Assert.True(FisAcik());
            Ode(0, 0.01m);
            Assert.False(FisAcik());
        }

        [Fact]
        public void FisGonder_Invoice_SendsNumberAndTaxNumberWithTheHeader_AndARefusalCarriesItsMessage()
        {
            Post("start");
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 5.00m));
            // A second fisgonder with invoice type 1 is sent while the sales receipt is still
            // open, and it is refused with the register's message.
            var reddedilen = Post("fisgonder", new { evrakTipi = 1, belgeNo = "FTR2026000001", vkn = "1234567890" });
            Assert.False(Success(reddedilen));
            Assert.Equal("Geçersiz Fatura İşlemi", Mesaj(reddedilen));
            Assert.True(Success(Post("fisiptal")));
            // After fisiptal closes the first receipt, the same invoice request succeeds. Its
            // number and tax number appear in the printed header.
            var printed = Yazdirilan(() => Assert.True(Success(Post("fisgonder", new { evrakTipi = 1, belgeNo = "FTR2026000001", vkn = "1234567890" }))));
            Assert.Contains("TInvoice FATURA NO FTR2026000001 VKN 1234567890", printed);
        }

        [Fact]
        public void FisGonder_Refund_SendsItsLinesWithoutTheReceiptDiscount()
        {
            Post("start");
            FisGonder(2, 2.00m, Satir("İade", "adet", 1, 10.00m));
            // The line is 10.00 and the receipt discount is 2.00. Paying 8.00 still leaves the
            // receipt open, so the full 10.00 is due.
            Ode(0, 8.00m);
            Assert.True(FisAcik());
            Ode(0, 2.00m);
            Assert.False(FisAcik());
        }

        [Fact]
        public void OdemeGonder_EveryTypeCounts_AndTheLastOnePrintsAndCloses()
        {
            Post("start");
            FisGonder(0, 0, Satir("Su", "adet", 4, 10.00m));
            // The first payment application's index is passed as odemeTipiIndex for the type 1
            // payment.
            var kart = Post("odemetipgetir").GetProperty("resultValue")[0].GetProperty("index").GetInt32();
            Ode(0, 10.00m);
            Ode(1, 10.00m, kart);
            Ode(2, 10.00m);
            Assert.True(FisAcik());
            // Four payments of 10.00 cover 4 x 10.00 = 40.00. Only the fourth finishes the
            // receipt, so only its output holds the total and the closing text.
            var printed = Yazdirilan(() => Ode(3, 10.00m));
            Assert.Contains("TOPLAM 40.00", printed);
            Assert.Contains("Yine Bekleriz", printed);
            Assert.Contains("MALİ BELGE", printed);
            Assert.False(FisAcik());
        }

        [Fact]
        public void KdvOranGetir_ListsTheEightRatesAsWholePercents()
        {
            var rates = Post("kdvorangetir").GetProperty("resultValue").EnumerateArray().Select(x => x.GetInt32());
            Assert.Equal(new[] { 0, 1, 8, 10, 18, 20, 26, 40 }, rates);
        }

        [Fact]
        public void VergiDepartmanGetir_ListsTwelveNumberedFromOne()
        {
            var departmanlar = Post("vergidepartmangetir").GetProperty("resultValue").EnumerateArray().ToList();
            Assert.Equal(Enumerable.Range(1, 12), departmanlar.Select(x => x.GetProperty("departmanNo").GetInt32()));
            // The first department's limit is also checked, not just the numbering.
            Assert.Equal(100000m, departmanlar[0].GetProperty("limit").GetDecimal());
        }

        [Fact]
        public void OdemeTipGetir_ListsTheApplicationsWithoutEmptyNames()
        {
            var tipler = Post("odemetipgetir").GetProperty("resultValue").EnumerateArray().ToList();
            Assert.Equal(new[] { "KREDI KARTI", "BANKA KARTI", "YEMEK KARTI" }, tipler.Select(x => x.GetProperty("adi").GetString()));
            Assert.Equal(new[] { 62, 64, 900 }, tipler.Select(x => x.GetProperty("index").GetInt32()));
        }

        [Fact]
        public void VergiDepartmanDuzenle_ChangesEveryDepartmentInTheList()
        {
            Assert.True(Success(Post("vergidepartmanduzenle", new[]
            {
                new { departmanNo = 2, departmanAdi = "GIDA", kdvNo = 1, fiyat = 12.50m, limit = 500m },
                new { departmanNo = 5, departmanAdi = "TEMIZLIK", kdvNo = 4, fiyat = 3.75m, limit = 250m }
            })));
            var departmanlar = Post("vergidepartmangetir").GetProperty("resultValue");
            // Departments are numbered from 1, so departmanNo 2 sits at index 1 and departmanNo 5
            // at index 4.
            Assert.Equal("GIDA", departmanlar[1].GetProperty("departmanAdi").GetString());
            Assert.Equal(12.50m, departmanlar[1].GetProperty("fiyat").GetDecimal());
            Assert.Equal("TEMIZLIK", departmanlar[4].GetProperty("departmanAdi").GetString());
            Assert.Equal(250m, departmanlar[4].GetProperty("limit").GetDecimal());
            // The register hands its departments over in chunks; those past the first stay as they were.
            Assert.Equal("KISIM 12", departmanlar[11].GetProperty("departmanAdi").GetString());
        }

        [Fact]
        public void FisIptal_VoidsAndClosesTheReceipt()
        {
            Post("start");
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 5.00m));
            Assert.True(Success(Post("fisiptal")));
            // The void happened before capture began. The captured text comes from the Z report
            // that FisAcik takes, which counts the voided receipt and its total.
            var printed = Yazdirilan(() => Assert.False(FisAcik()));
            Assert.Contains("İPTAL ADET 1 TOPLAM 5.00", printed);
        }

        [Fact]
        public void FisIptal_WithNoReceiptOpen_FailsAndTheNextSaleStillGoesThrough()
        {
            Post("start");
            // Cancelling with nothing open fails, but it must not leave the register unable to
            // start a new sale.
            Assert.False(Success(Post("fisiptal")));
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 5.00m));
            Ode(0, 5.00m);
            Assert.False(FisAcik());
        }

        [Fact]
        public void MusteriAvans_RecordsTheAdvanceAndItsPaymentClosesIt()
        {
            Post("start");
            var cari = new { adi = "Ayşe", soyadi = "Yılmaz", vergiNo = "12345678901" };
            Assert.True(Success(Post("musteriavans", new { cariHesap = cari, odeme = new { odemeTipi = 0, odemeTutari = 50.00m } })));
            // The advance leaves no receipt open. The Z report taken by FisAcik lists it with a
            // count of one.
            var printed = Yazdirilan(() => Assert.False(FisAcik()));
            Assert.Contains("TAvans ADET 1 TOPLAM 50.00", printed);
        }

        [Fact]
        public void MusteriAvans_RefusesZeroAmountNoCustomerAndAnOpenTransaction()
        {
            Post("start");
            var cari = new { adi = "Ayşe", soyadi = "Yılmaz", vergiNo = "12345678901" };
            var odeme = new { odemeTipi = 0, odemeTutari = 50.00m };
            // The zero amount is refused first, then a request without cariHesap is refused.
            Assert.Equal("Tutar 0'dan büyük olmalıdır", Mesaj(Post("musteriavans", new { cariHesap = cari, odeme = new { odemeTipi = 0, odemeTutari = 0m } })));
            Assert.Equal("Müşteri seçiniz.", Mesaj(Post("musteriavans", new { odeme })));
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 5.00m));
            // With a sales receipt open, the advance is refused. Only the start of the message is
            // fixed.
            var acik = Post("musteriavans", new { cariHesap = cari, odeme });
            Assert.False(Success(acik));
            Assert.StartsWith("Aktif bir işlem mevcut", Mesaj(acik));
        }

        [Fact]
        public void ZRaporu_RefusedWhileOpen_ThenPrintsTheDayAndZeroesIt()
        {
            Post("start");
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 10.00m));
            // FisAcik returned true here, so its Z report was refused and the day's total was not
            // yet reset.
            Assert.True(FisAcik());
            Ode(0, 10.00m);
            Assert.Contains("GÜNLÜK TOPLAM 10.00", Yazdirilan(() => Assert.True(Success(Post("zraporu")))));
            // The second Z report shows 0.00, because the first one zeroed the day.
            Assert.Contains("GÜNLÜK TOPLAM 0.00", Yazdirilan(() => Assert.True(Success(Post("zraporu")))));
        }

        [Fact]
        public void OdemeIptal_RemovesThePaymentSoTheRefusedCancelGoesThrough()
        {
            Post("start");
            FisGonder(0, 0, Satir("Ekmek", "adet", 1, 10.00m));
            Ode(0, 4.00m);
            // With 4.00 already paid, cancelling the receipt is refused.
            var iptal = Post("fisiptal");
            Assert.False(Success(iptal));
            Assert.StartsWith("Ödeme Bulundu", Mesaj(iptal));
            // Removing the payment at index 0, the only one, lets the next cancel succeed.
            Assert.True(Success(Post("odemeiptal?index=0")));
            Assert.True(Success(Post("fisiptal")));
            Assert.False(FisAcik());
        }
    }
}
