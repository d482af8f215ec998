/*
 * Two parameterless calls an implementer exposes to be marked selected or unselected.
 */
namespace LANBENOR.Model
{
    public interface ISelection
    {
        void UnSelected();

        void Selected();
    }
}
