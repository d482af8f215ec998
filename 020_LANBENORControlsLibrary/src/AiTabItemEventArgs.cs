/*
 * Carries the details of a tab item change: the old and new header, the source object, the kind of
 * change and a Handled flag.
 */
using System;

namespace LANBENOR.ControlsLibrary
{
    public class AiTabItemEventArgs:EventArgs
    {
        /// <summary>
        /// Each property reads and writes its field directly, with no checks, so a new instance
        /// holds null headers and a null source, the default AITabChangeType and Handled false
        /// until the raiser fills them in.
        /// </summary>
        object _oldHeader;
        object _newHeader;
        object _source;
        AITabChangeType _changeType;
        bool _handled;
        public AiTabItemEventArgs()
        {
        }
        public object oldHeader
        {
            get
            {
                return _oldHeader;
            }
            set
            {
                _oldHeader = value;
            }
        }
        public object newHeader
        {
            get
            {
                return _newHeader;
            }
            set
            {
                _newHeader = value;
            }
        }

        public object Source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }
        public AITabChangeType ChangeType
        {
            get
            {
                return _changeType;
            }
            set
            {
                _changeType = value;
            }
        }

        public bool Handled
        {
            get
            {
                return _handled;
            }
            set
            {
                _handled = value;
            }
        }
    }
}
