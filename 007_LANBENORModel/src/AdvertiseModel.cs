namespace LANBENOR.Model
{
    /// <summary>
    /// One advertisement of the advertise list (HTTP reply item). No caller reads a field, so it has none.
    /// </summary>
    public class AdvertiseModel
    {
    }
}
