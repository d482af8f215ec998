using System.Collections.Generic;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// A list that pages on scroll: a whole new source, the newest items to put on top, and the next page to append.
    /// </summary>
    public interface IScrollPageable<T>
    {
        List<T> ItemSource { get; set; }

        List<T> RefreshNowSource { get; set; }

        List<T> NextPageSource { get; set; }
    }
}
