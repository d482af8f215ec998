namespace LANBENOR.Model
{
    /// <summary>
    /// Marks a tracking model whose [BuryPoint] properties BuryPointExtensions.GetContent turns into a post body.
    /// </summary>
    public interface IBuryPoint
    {
    }
}
