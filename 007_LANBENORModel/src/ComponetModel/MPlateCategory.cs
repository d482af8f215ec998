/*
 * Describes a plate category as a tree node: a security code, a name, a security type, a market
 * string and a list of child nodes of the same type. The implicit conversion from PlateQuoteDesc
 * fills the code and name and derives the type from the code.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.ComponetModel
{
    public class MPlateCategory
    {
        private string _sDtSecCode;
        private string _sSecName;
        private E_SEC_TYPE _sSecType;
        private List<MPlateCategory> _lSubCategory;

        public MPlateCategory()
        {

        }

        /// <summary>
        /// A plate of a plate quote list as a leaf category: its code, its name and the security
        /// type its code carries.
        /// </summary>
        public static implicit operator MPlateCategory(PlateQuoteDesc plate)
        {
            // sMarketNow and lSubCategory are left null. GetSecType runs once here, so the type is
            // fixed at conversion time.
            return new MPlateCategory()
            {
                sDtSecCode = plate.sDtSecCode,
                sSecName = plate.sSecName,
                sSecType = ComponetConvert.GetSecType(plate.sDtSecCode),
            };
        }

        public string sDtSecCode
        {
            get 
            {
                return _sDtSecCode;
            }
            set
            {
                // Storing a new code does not recompute sSecType, so a caller that changes the
                // code must set sSecType as well.
                _sDtSecCode = value;
            }
        }
        /// <summary>所属市场（自选板块按它找当前市场的"自定义"板块）</summary>
        public string sMarketNow { get; set; }

        public string sSecName 
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }
        public E_SEC_TYPE sSecType
        {
            get
            {
                return _sSecType;
            }
            set
            {
                _sSecType = value;
            }
        }

        public List<MPlateCategory> lSubCategory
        {
            get
            {
                return _lSubCategory;
            }
            set
            {
                _lSubCategory = value;
            }
        }
    }
}
