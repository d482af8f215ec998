/*
 * Carries a follow response as an integer code and an untyped data payload.
 */
namespace LANBENOR.Model.HttpModel
{
    public class FollowModel
    {
        public int code { get; set; }
        public object data { get; set; }
    }
}
