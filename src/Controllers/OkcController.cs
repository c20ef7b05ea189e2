using NorsaVio.IngenicoApi.Dto;
using NorsaVio.IngenicoApi.Dto.ApiRequest;
using NorsaVio.IngenicoApi.Dto.Yazarkasa;
using NorsaVio.IngenicoApi.Service;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;

namespace NorsaVio.IngenicoApi.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class OkcController : ControllerBase
    {
        private readonly IngenicoOkcService _service;


        /// <summary>
        ///    constructor
        /// </summary>
        /// <param name="service">  Yazarkasa  service</param>

        public OkcController(IngenicoOkcService service)
        {
            _service = service;
        }

        /// <summary>
        /// Okc ip servisi üzerinden baslatır.
        /// </summary>
        [HttpPost]
        [Route("start")]
        public IActionResult Start()
        {
            try
            {
                var result = _service.Start();
                return Ok(result);
            }
            catch (System.Exception ex)
            {

                return BadRequest(new MethodResult<bool>() { ErrorMessage = "Okc başlatılamadı > " + ex, Success = false });
            }
        }

        /// <summary>
        /// Okc üzerinden  fiş , fatura ya da iade keser.
        /// </summary>
        /// <param name="evrak">Evrak Dto</param>
        [HttpPost]
        [Route("fisgonder")]
        public IActionResult FisGonder( EvrakDto evrak)
        {
            var result = _service.FisGonder(evrak);
            return Ok(result);
        }

        /// <summary>
        ///  Ödeme  gönderir
        /// </summary>
        /// <param name="odeme">ödeme</param>
        [HttpPost]
        [Route("odemegonder")]
        public IActionResult OdemeGonder( OdemeItemDto odeme)
        {
            var result = _service.OdemeGonder(odeme);
            return Ok(result);
        }

        /// <summary>
        ///   Cihazdan Tanımlı Kdv Oranlarını listeler
        /// </summary>
        [HttpPost]
        [Route("kdvorangetir")]
        public IActionResult GetKdvOranlari()
        {
            var result = _service.GetKdvOranlari();
            return Ok(result);
        }

        /// <summary>
        ///  Cihazdan tanımlı departman isimlerini getirir
        /// </summary>
        [HttpPost]
        [Route("vergidepartmangetir")]
        public IActionResult GetVergiDeparmanlari()
        {
            var result = _service.GetVergiDeparmanlari();
            return Ok(result);
        }

        /// <summary>
        /// Tanımlı Ödeme Tiplerini  listeler
        /// </summary>
        [HttpPost]
        [Route("odemetipgetir")]
        public IActionResult GetOdemeTipleri()
        {
            var result = _service.GetOdemeTipleri();
            return Ok(result);
        }

        /// <summary>
        ///  Cihaza Tanımlı Deparmanları günceller.
        /// </summary>
        /// <param name="departmanlar">departmanlar</param>
        [HttpPost]
        [Route("vergidepartmanduzenle")]
        public IActionResult SetVergiDeparmanlari(List<DepartmanDto> departmanlar)
        {
            var result = _service.SetVergiDeparmanlari(departmanlar);
            return Ok(result);
        }

        /// <summary>
        ///  Devam Eden Fişi İptal Eder.
        /// </summary>
        [HttpPost]
        [Route("fisiptal")]
        public IActionResult FisIptal()
        {
            var result = _service.FisIptal();
            return Ok(result);
        }

        [HttpPost]
        [Route("musteriavans")]
        public IActionResult MusteriAvans( MusteriAvansRequest request)
        {
            var result = _service.MusteriAvans(request.CariHesap, request.Odeme);
            return Ok(result);
        }

        /// <summary>
        ///   Z raporu alır.
        /// </summary>
        /// <param name="sifre">Şifre.</param>
        [HttpPost]
        [Route("zraporu")]
        public IActionResult ZRaporuAl( string sifre)
        {
            var result = _service.ZRaporuAl(sifre);
            return Ok(result);
        }

        /// <summary>
        ///  Belge üzerindeki yapılmış  ödemeleri iptal eder.
        /// </summary>
        /// <param name="index">Index numarası.</param>
        [HttpPost]
        [Route("odemeiptal")]
        public IActionResult OdemeIptal(ushort index)
        {
            var result = _service.OdemeIptalEt(index);
            return Ok(result);
        }
    }
}
