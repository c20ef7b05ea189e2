/*
 * Request body that carries one CariDto account and one OdemeItemDto payment together.
 */
using NorsaVio.IngenicoApi.Dto.Yazarkasa;

namespace NorsaVio.IngenicoApi.Dto.ApiRequest
{
    public class MusteriAvansRequest
    {
        public CariDto CariHesap { get; set; }
        public OdemeItemDto Odeme { get; set; }


    }
}
