/*
 * Tree node with separate settable Display text and Value strings.
 */
namespace LANBENOR.Model
{
    public interface ITreeNode
    {
        string Display { get; set; }

        string Value { get; set; }
    }
}
