/*
 * Carries one listed company's profile as strings and adds four read-only properties that shape
 * some of them for display. The raw members are simple pairs of private field and pass-through
 * property. PostCode, OfficeAddress, IssuePrice and Sumfina instead read the raw officepostcode,
 * officeaddress, issueprice and sumfina values on every access and pass them through
 * GetSafeContent from LANBENOR.Utility. The two money fields also go through
 * ConvertToChineseUnitNumber and can gain a 元 suffix. Because nothing is cached, a change to a raw
 * value shows in the matching display property the next time it is read.
 */
using LANBENOR.Utility;

namespace LANBENOR.Model.HttpModel
{
    public class CompanyProfileDto
    {
        /// <summary>
        /// Backing fields, one per writable property; unset fields stay null. The four display
        /// properties have no field and compute their text on each read.
        /// </summary>
        private string _companyname;
        private string _fenname;
        private string _companysname;
        private string _securitycode;
        private string _mainbusin;
        private string _accountingfirm;
        private string _gmanager;
        private string _chairman;
        private string _compphone;
        private string _compfax;
        private string _compemail;
        private string _compweb;
        private string _compprofile;
        private string _businscope;
        private string _mainproducts;
        private string _officeaddress;
        private string _level1;
        private string _level2;
        private string _level3;
        private string _paramcode1;
        private string _paramcode2;
        private string _paramcode3;
        private string _secinnercode;
        private string _securitysname;
        /// <summary>
        /// These four fields are all lowercase while their properties use mixed case, such as
        /// controllingShareholder. The property name, not the field name, is what outside code
        /// sees.
        /// </summary>
        private string _controllingshareholder;
        private string _proportionofcontrollingshareholder;
        private string _actualcontroller;
        private string _proportionofactualcontroller;
        private string _listdate;
        private string _issueprice;
        private string _shareissued;
        private string _sumfina;
        private string _regaddress;
        private string _legrepresent;
        private string _paramchname;
        private string _officepostcode;
        private string _logo;
        private string _point;

        /// <summary>
        /// 完整的公司名称
        /// </summary>
        public string companyname
        {
            // Every setter in this class stores the value as given, with no trimming or length
            // check.
            set { _companyname = value; }
            get { return _companyname; }
        }
        /// <summary>
        /// 用来简称含有"股份有限公司"字样的股份有限公司
        /// </summary>
        public string fenname
        {
            set { _fenname = value; }
            get { return _fenname; }
        }
        /// <summary>
        /// 公司简称
        /// </summary>
        public string companysname
        {
            set { _companysname = value; }
            get { return _companysname; }
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string securitycode
        {
            set { _securitycode = value; }
            get { return _securitycode; }
        }
        /// <summary>
        /// 主营业务
        /// </summary>
        public string mainbusin
        {
            set { _mainbusin = value; }
            get { return _mainbusin; }
        }
        /// <summary>
        /// 会计师事务所
        /// </summary>
        public string accountingfirm
        {
            set { _accountingfirm = value; }
            get { return _accountingfirm; }
        }
        /// <summary>
        /// 总经理
        /// </summary>
        public string gmanager
        {
            set { _gmanager = value; }
            get { return _gmanager; }
        }
        /// <summary>
        /// 董事长
        /// </summary>
        public string chairman
        {
            set { _chairman = value; }
            get { return _chairman; }
        }
        /// <summary>
        /// 公司电话
        /// </summary>
        public string compphone
        {
            set { _compphone = value; }
            get { return _compphone; }
        }
        /// <summary>
        /// 公司传真
        /// </summary>
        public string compfax
        {
            set { _compfax = value; }
            get { return _compfax; }
        }
        /// <summary>
        /// 公司邮箱
        /// </summary>
        public string compemail
        {
            set { _compemail = value; }
            get { return _compemail; }
        }
        /// <summary>
        /// 公司网址
        /// </summary>
        public string compweb
        {
            set { _compweb = value; }
            get { return _compweb; }
        }
        /// <summary>
        /// 公司简介
        /// </summary>
        public string compprofile
        {
            set { _compprofile = value; }
            get { return _compprofile; }
        }
        /// <summary>
        /// 经营范围
        /// </summary>
        public string businscope
        {
            set { _businscope = value; }
            get { return _businscope; }
        }
        /// <summary>
        /// 主要产品
        /// </summary>
        public string mainproducts
        {
            set { _mainproducts = value; }
            get { return _mainproducts; }
        }
        /// <summary>
        /// 办公地址
        /// </summary>
        public string officeaddress
        {
            set { _officeaddress = value; }
            get { return _officeaddress; }
        }
        /// <summary>
        /// 证监会类型编码（一级）
        /// </summary>
        public string level1
        {
            // The three levels are separate strings, with no check that level2 belongs under
            // level1 or that level3 belongs under level2.
            set { _level1 = value; }
            get { return _level1; }
        }
        /// <summary>
        /// 证监会类型编码（二级）
        /// </summary>
        public string level2
        {
            set { _level2 = value; }
            get { return _level2; }
        }
        /// <summary>
        /// 证监会类型编码（三级）
        /// </summary>
        public string level3
        {
            set { _level3 = value; }
            get { return _level3; }
        }
        /// <summary>
        /// 行业类型编码（一级）
        /// </summary>
        public string paramcode1
        {
            // Independent of level1 to level3; the two coding sets are kept side by side and never
            // cross-checked here.
            set { _paramcode1 = value; }
            get { return _paramcode1; }
        }
        /// <summary>
        /// 行业类型编码（二级）
        /// </summary>
        public string paramcode2
        {
            set { _paramcode2 = value; }
            get { return _paramcode2; }
        }
        /// <summary>
        /// 行业类型编码（三级）
        /// </summary>
        public string paramcode3
        {
            set { _paramcode3 = value; }
            get { return _paramcode3; }
        }
        /// <summary>
        /// 证券内部代码
        /// </summary>
        public string secinnercode
        {
            set { _secinnercode = value; }
            get { return _secinnercode; }
        }
        /// <summary>
        /// 证券简称
        /// </summary>
        public string securitysname
        {
            set { _securitysname = value; }
            get { return _securitysname; }
        }
        /// <summary>
        /// 控股股东
        /// </summary>
        public string controllingShareholder
        {
            set { _controllingshareholder = value; }
            get { return _controllingshareholder; }
        }
        /// <summary>
        /// 控股股东持股比例
        /// </summary>
        public string proportionOfControllingShareholder
        {
            // The holding proportion is text, so its format, including any percent sign or decimal
            // form, is whatever was assigned.
            set { _proportionofcontrollingshareholder = value; }
            get { return _proportionofcontrollingshareholder; }
        }
        /// <summary>
        /// 实际控制人
        /// </summary>
        public string actualController
        {
            set { _actualcontroller = value; }
            get { return _actualcontroller; }
        }
        /// <summary>
        /// 实际控制人持股比例
        /// </summary>
        public string proportionOfActualController
        {
            set { _proportionofactualcontroller = value; }
            get { return _proportionofactualcontroller; }
        }
        /// <summary>
        /// 上市日期
        /// </summary>
        public string listdate
        {
            // Kept as text; no date parsing or format check takes place.
            set { _listdate = value; }
            get { return _listdate; }
        }
        /// <summary>
        /// 发行价格
        /// </summary>
        public string issueprice
        {
            // Raw issue price. The IssuePrice property below is the formatted, read-only view of
            // this same value and has no setter of its own.
            set { _issueprice = value; }
            get { return _issueprice; }
        }
        /// <summary>
        /// 发行数量
        /// </summary>
        public string shareissued
        {
            set { _shareissued = value; }
            get { return _shareissued; }
        }
        /// <summary>
        /// 融资总额
        /// </summary>
        public string sumfina
        {
            // Raw financing total. Sumfina below formats it and differs in name only by the
            // capital letter.
            set { _sumfina = value; }
            get { return _sumfina; }
        }
        /// <summary>
        /// 注册地址
        /// </summary>
        public string regaddress
        {
            set { _regaddress = value; }
            get { return _regaddress; }
        }
        /// <summary>
        /// 法人代表
        /// </summary>
        public string legrepresent
        {
            set { _legrepresent = value; }
            get { return _legrepresent; }
        }
        /// <summary>
        /// 公司类型
        /// </summary>
        public string paramchname
        {
            set { _paramchname = value; }
            get { return _paramchname; }
        }
        /// <summary>
        /// Read-only view over officepostcode, which is declared further down; member order does
        /// not matter in C#. Each read passes the current raw value through GetSafeContent.
        /// </summary>
        public string PostCode
        {
            get
            {
                return officepostcode.GetSafeContent();
            }
        }
        /// <summary>
        /// 发行价格
        /// </summary>
        public string IssuePrice 
        {
            get
            {
                // The raw price goes through GetSafeContent and then ConvertToChineseUnitNumber.
                // The result is compared with the literal "--" to decide whether a unit is added.
                string v = issueprice.GetSafeContent().ConvertToChineseUnitNumber();
                // If the conversion returns "--", the getter returns "--" unchanged. If it returns
                // other text such as "8.5", the getter returns "8.5元". Any other placeholder text
                // would still get the suffix.
                if (v != "--")
                {
                    return v+"元";
                }
                // Returning the literal rather than v gives the same text, since v equals "--" on
                // this path.
                return "--";
            }
        }
        /// <summary>
        /// 融资总额
        /// </summary>
        public string Sumfina
        {
            get
            {
                // Same steps as IssuePrice, applied to sumfina. A change to one formatting path
                // does not affect the other, so both must be edited to stay consistent.
                string v = sumfina.GetSafeContent().ConvertToChineseUnitNumber();
                if (v != "--")
                {
                    return v + "元";
                }
                return "--";
            }
        }
        /// <summary>
        /// 办公地址
        /// </summary>
        public string OfficeAddress
        {
            get
            {
                // Only GetSafeContent is applied here; unlike the money fields, there is no unit
                // conversion and no suffix.
                return officeaddress.GetSafeContent();
            }
        }
        /// <summary>
        /// Writable source for PostCode; setting it changes what PostCode returns on the next read.
        /// </summary>
        public string officepostcode
        {
            set { _officepostcode = value; }
            get { return _officepostcode; }
        }
        public string logo
        {
            set { _logo = value; }
            get { return _logo; }
        }
        public string point
        {
            // Plain pass-through; no display property wraps it.
            set { _point = value; }
            get { return _point; }
        }
    }
}
