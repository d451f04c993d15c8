/*
 * Twelve market categories numbered 0 to 11 without gaps; CFD is 0 and so the default value.
 */
namespace renritia.Components
{
    public enum MarketType
    {
        CFD = 0,
        Commodity = 1,
        Exchange = 2,
        Index = 3,
        Metal = 4,
        Raw = 5,
        Stock = 6,
        UXStock = 7,
        UXFutures = 8,
        RTSFORTS = 9,
        RTSStockStandard = 10,
        RTSStockClassica = 11
    }
}
