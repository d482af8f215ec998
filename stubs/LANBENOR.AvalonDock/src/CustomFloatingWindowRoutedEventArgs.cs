// Stand-in for an event-args class of the maker's AvalonDock fork (LANBENOR.AvalonDock, not served): the content being
// floated, its title and its content id.
using System;

namespace LANBENOR.AvalonDock
{
    public class CustomFloatingWindowRoutedEventArgs : EventArgs
    {
        public CustomFloatingWindowRoutedEventArgs(object contentModel, string title, string id)
        {
            ContentModel = contentModel;
            Title = title;
            Id = id;
        }

        public object ContentModel { get; }

        public string Title { get; }

        public string Id { get; }
    }
}
