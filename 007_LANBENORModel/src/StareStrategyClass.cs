/*
 * Three nested protocol structs describe a strategy tree. StareStrategyClass holds a name, a type
 * number and a list of StareStrategySubClass, each sub-class holds a name and a list of
 * StareStrategyDetail, and each detail is an id and a name. Every struct writes its fields by tag
 * number in WriteTo, rebuilds them from the same tags in ReadFrom, and prints them with labels in
 * Display. A parent passes each of its lists to the stream calls as a whole value.
 */
using System.Collections.Generic;

using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// Root of the tree; tags 0, 1 and 2 carry sName, vSubClass and iStraType.
    /// </summary>
    public sealed class StareStrategyClass : ProtocolStruct
    {
        private string _sName = string.Empty;
        /// <summary>
        /// Starts null, unlike _sName which starts empty, so a fresh object hands null to WriteTo
        /// until a list is assigned.
        /// </summary>
        private List<StareStrategySubClass> _vSubClass;
        private int _iStraType;
        public StareStrategyClass()
        {
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public List<StareStrategySubClass> vSubClass
        {
            get
            {
                return _vSubClass;
            }
            set
            {
                _vSubClass = value;
            }
        }

        public int iStraType
        {
            get
            {
                return _iStraType;
            }
            set
            {
                _iStraType = value;
            }
        }


        /// <summary>
        /// Each tag number must stay equal to the one ReadFrom uses for the same property, or a
        /// round trip will not restore that field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(vSubClass, 1);
            _os.Write(iStraType, 2);
        }

        /// <summary>
        /// Each Read gets the property's current value as well as its tag, and the returned value
        /// replaces the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            vSubClass = _is.Read(vSubClass, 1, false);
            iStraType = _is.Read(iStraType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, "sName");
            _ds.Display(vSubClass, "vSubClass");
            _ds.Display(iStraType, "iStraType");
        }
    }

    /// <summary>
    /// Leaf of the tree: an id under tag 0 and a name under tag 1.
    /// </summary>
    public sealed class StareStrategyDetail : ProtocolStruct
    {
        private int _iId;
        private string _sName = string.Empty;
        public StareStrategyDetail()
        {
        }

        public int iId
        {
            get
            {
                return _iId;
            }
            set
            {
                _iId = value;
            }
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iId, 0);
            _os.Write(sName, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iId = _is.Read(iId, 0, false);
            sName = _is.Read(sName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iId, "iId");
            _ds.Display(sName, "sName");
        }
    }

    /// <summary>
    /// Middle level: a name under tag 0 and its list of details under tag 1; _vDetail starts null
    /// like the root's list.
    /// </summary>
    public sealed class StareStrategySubClass : ProtocolStruct
    {
        private string _sName = string.Empty;
        private List<StareStrategyDetail> _vDetail;
        public StareStrategySubClass()
        {
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public List<StareStrategyDetail> vDetail
        {
            get
            {
                return _vDetail;
            }
            set
            {
                _vDetail = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(vDetail, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            vDetail = _is.Read(vDetail, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, "sName");
            _ds.Display(vDetail, "vDetail");
        }
    }
}
