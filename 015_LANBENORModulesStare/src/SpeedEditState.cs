/*
 * Speed range bounds as ordered steps from limitDown to limitUp, plus Null; ValuesChangedHandle
 * reports a new minimum and maximum pair.
 */
namespace LANBENOR.Modules.Stare
{
    public enum SpeedValueType
    {
        Null,
        limitDown,
        MinusThreePercent,
        MinusTwoPercent,
        MinusOnePercent,
        Zero,
        OnePercent,
        TwoPercent,
        ThreePercent,
        limitUp
    }


    public delegate void ValuesChangedHandle(SpeedValueType MinType, SpeedValueType MaxType);
}
