/*
 * Empty class with only a parameterless constructor; it holds no data.
 */
namespace LANBENOR.Model
{
    public class RDPModel
    {
        public RDPModel()
        {
        }
    }
}
