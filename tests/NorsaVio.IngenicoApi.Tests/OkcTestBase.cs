using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using NorsaVio.IngenicoApi.Service;
using Xunit;

// The service and the register keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorsaVio.IngenicoApi.Tests
{
    /// <summary>
    /// Starts the web service, and with it a fresh register session, for each test and calls its
    /// endpoints.
    /// </summary>
    public abstract class OkcTestBase : IDisposable
    {
        private readonly WebApplicationFactory<Program> factory;
        private readonly HttpClient client;

        protected OkcTestBase()
        {
            // The service keeps the open transaction's handle in a static field that outlives a host.
            IngenicoOkcService.ActiveTransactionHandle = 0;
            factory = new WebApplicationFactory<Program>();
            client = factory.CreateClient();
        }

        public void Dispose()
        {
            client.Dispose();
            factory.Dispose();
        }

        protected JsonElement Post(string path, object body = null)
        {
            var response = client.PostAsync("api/okc/" + path, body == null ? null : JsonContent.Create(body)).Result;
            response.EnsureSuccessStatusCode();
            return response.Content.ReadFromJsonAsync<JsonElement>().Result;
        }

        protected static bool Success(JsonElement result)
        {
            return result.GetProperty("success").GetBoolean();
        }

        protected static string Mesaj(JsonElement result)
        {
            return result.GetProperty("errorMessage").GetString();
        }

        protected static object Satir(string stokAdi, string birimAdi, decimal miktar, decimal tutar, decimal indirimTutari = 0)
        {
            return new { kdvSira = 1, birimAdi, miktar, tutar, stokAdi, barkod = "8690000000001", indirimTutari };
        }

        protected void FisGonder(int evrakTipi, decimal indirimTutari, params object[] lines)
        {
            Assert.True(Success(Post("fisgonder", new { evrakTipi, indirimTutari, lines })));
        }

        protected void Ode(int odemeTipi, decimal odemeTutari, int odemeTipiIndex = 0)
        {
            Assert.True(Success(Post("odemegonder", new { odemeTipi, odemeTipiIndex, odemeTutari })));
        }

        /// <summary>
        /// True when the register refuses the Z report because a receipt is open; when none is
        /// open, the Z report is taken.
        /// </summary>
        protected bool FisAcik()
        {
            var z = Post("zraporu");
            if (!Success(z)) Assert.Equal("İşlem Aktif", Mesaj(z));
            return !Success(z);
        }

        /// <summary>What the register prints while the action runs.</summary>
        protected static string Yazdirilan(Action action)
        {
            var original = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(writer));
            try { action(); }
            finally { Console.SetOut(original); }
            return writer.ToString();
        }
    }
}
