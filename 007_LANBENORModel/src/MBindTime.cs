/*
 * Holds one nullable double, IDCARD, which is null until assigned.
 */
namespace LANBENOR.Model
{
    public class MBindTime
    {
        public double? IDCARD { get; set; }
    }
}
