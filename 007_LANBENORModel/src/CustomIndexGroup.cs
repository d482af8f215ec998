/*
 * Plain holder for a name, an int value and a parent IndicatorType, with no encoding methods;
 * every field can be set freely.
 */
namespace LANBENOR.Model
{
    public class CustomIndexGroup
    {
        private string _name;
        private int _value;
        private IndicatorType _parentType;
        public CustomIndexGroup() { }
        public string Name { get { return _name; } set { _name = value; } }
        public int Value { get { return _value; } set { _value = value; }}
        public IndicatorType ParentType { get { return _parentType; } set { _parentType = value; } }
    }
}
