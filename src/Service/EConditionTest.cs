/*
 * Comparison kinds, valued 0 to 4, for testing a condition.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum EConditionTest
    {
       EIsEqual,
       EIsBigger,
       EIsEqualOrBigger,
       EIsSmaller,
       EIsEqualOrSmaller
    }
}
