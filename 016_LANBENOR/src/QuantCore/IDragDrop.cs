/*
 * Declares CanMove for one strategy tree node and DragDrop, which takes a current parent node and
 * a target node.
 */
namespace LANBENOR.QuantCore
{
    public interface IDragDrop
    {
        bool CanMove(StrategyTreeNodeModel node);
        bool DragDrop(StrategyTreeNodeModel currentParent, StrategyTreeNodeModel target);
    }
}
