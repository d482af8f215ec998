/*
 * Defines the callback signature that hands index data to subscribers.
 */
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// Handlers get only the IndexDataHelper model, with no sender argument.
    /// </summary>
    public delegate void IndexDataHandle(IndexDataHelper model);
}
