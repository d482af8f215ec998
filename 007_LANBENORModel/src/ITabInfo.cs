/*
 * Exposes a read-only Name backed by a readonly field; the constructor takes no arguments.
 */
namespace LANBENOR.Model
{
    public class ITabInfo
    {
        private readonly string _Name;
        public ITabInfo() { }
        public string Name
        {
            get { return _Name; }
        }
    }
}
