/*
 * Contract for the device operations: start, document and payment sending, KDV and department
 * reads, department updates, payment types, receipt and payment cancels, advance and Z report,
 * each wrapped in MethodResult.
 */
using NorsaVio.IngenicoApi.Dto;
using System.Collections.Generic;

namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public interface IYazarkasaService
    {
        MethodResult<bool> Start();
        MethodResult<bool> FisGonder(EvrakDto evrak);
        MethodResult<bool> OdemeGonder(OdemeItemDto odeme);
        /// <summary>
        /// OdemeGonder is overloaded to take either a single payment or a list of them.
        /// </summary>
        MethodResult<bool> OdemeGonder(List<OdemeItemDto> odemeler);
        MethodResult<List<int>> GetKdvOranlari();
        MethodResult<List<DepartmanDto>> GetVergiDeparmanlari();
        MethodResult<bool> SetVergiDeparmanlari(List<DepartmanDto> departmanlar);
        MethodResult<List<OdemeTipiDto>> GetOdemeTipleri();
        MethodResult<bool> FisIptal();
        MethodResult<bool> MusteriAvans(CariDto cariHesap, OdemeItemDto odeme);
        MethodResult<bool> OdemeIptalEt(ushort index);
        MethodResult<bool> ZRaporuAl(string sifre);
    }
}
