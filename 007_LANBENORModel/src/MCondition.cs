/*
 * Holds one selectable condition entry for view binding. It carries an ID and value with unit and
 * decimal settings, a parent reference, a product id, and a display string that combines parent
 * and value. Only the IsChecked, IType and Multiple setters call OnPropertyChanged. The other
 * properties change silently, so bound views do not see updates to them.
 */
using LANBENOR.Utility;
using System;

namespace LANBENOR.Model
{
    public class MCondition : ViewModelBase
    {
        private CommandEnum _eCommand;
        public CommandEnum eCommand
        {
            get
            {
                return _eCommand;
            }
            set
            {
                _eCommand = value;
            }
        }
        /// <summary>
        /// Starts at -1, unlike ID, which starts at 0.
        /// </summary>
        private int _ParentID = -1;
        public int ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                _ParentID = value;
            }
        }

        private string _ParentValue;
        public string ParentValue
        {
            get
            {
                return _ParentValue;
            }
            set
            {
                _ParentValue = value;
            }
        }

        /// <summary>
        /// Starts true, so a new instance reports hidden until it is set otherwise.
        /// </summary>
        private bool _HiddenData = true;
        public bool HiddenData
        {
            get
            {
                return _HiddenData;
            }
            set
            {
                _HiddenData = value;
            }
        }
        private string _sCurrentTitleAndCondition;
        public string sCurrentTitleAndCondition
        {
            get
            {
                // Built on first read from ParentValue and Value. For example, ParentValue "PE"
                // and Value "15" give "PE=15". The result is cached, so later changes to either
                // part are not reflected until the setter assigns a new string. A null part
                // becomes empty in the concatenation, so a null ParentValue gives "=15".
                if (_sCurrentTitleAndCondition.IsNull())
                {
                    _sCurrentTitleAndCondition = ParentValue + "=" + Value;
                }
                return _sCurrentTitleAndCondition;
            }
            set
            {
                _sCurrentTitleAndCondition = value;
            }
        }
        private int _ID;
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        private string _Value;
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }
        private string _Unit;
        public string Unit
        {
            get
            {
                return _Unit;
            }
            set
            {
                _Unit = value;
            }
        }

        private int _Decimal;
        public int Decimal
        {
            get
            {
                return _Decimal;
            }
            set
            {
                _Decimal = value;
            }
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get
            {
                return _IsChecked;
            }
            set
            {
                _IsChecked = value;
                // OnPropertyChanged is called on every assignment, even when the value is
                // unchanged.
                OnPropertyChanged(() => IsChecked);
            }
        }

        private string _ProductId;
        public string ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
            }
        }

        /// <summary>
        /// Starts at 1, as does Multiple.
        /// </summary>
        private int _IType=1;
        public int IType
        {
            get
            {
                return _IType;
            }
            set
            {
                _IType = value;
                OnPropertyChanged(() => IType);
            }
        }


        private double _multiple = 1;
        public double Multiple
        {
            get
            {
                return _multiple;
            }
            set
            {
                _multiple = value;
                OnPropertyChanged(() => Multiple);
            }
        }
    }
}
