/*
 * Ranking kinds passed to IRankPanle.SetData; Null is the first member, so it is the enum's
 * default value.
 */
namespace LANBENOR.Modules.Stare.Model
{
    public enum RankType
    {
        Null,

        ChangePct,
        ChangePctMin5,
        ChangePctMin10,
        ChangePctMin15,

        Appointment,
        Amplitude,
        VolRatio,
        TotalAmount,
    }

}
