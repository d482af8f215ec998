// Stand-in for LiveCharts' Mappers (LiveCharts 0.9 core, not served).
namespace LiveCharts.Configurations
{
    public static class Mappers
    {
        public static CartesianMapper<T> Xy<T>() => new CartesianMapper<T>();
    }
}
