/*
 * Generic outcome wrapper: a typed ResultValue plus a Success flag, error code and message.
 */
namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class MethodResult<T>
    {
        public T ResultValue { get; set; }
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
