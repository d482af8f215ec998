/*
 * Describes one food shop as 37 tagged fields: ids, city and names, addresses and phones, area and
 * cuisine nodes, transit text, two coordinate pairs, type codes, iConsume and iDist, scores, vote
 * lists, URLs and price. WriteTo encodes the fields under tags 0 to 36 in declaration order.
 * ReadFrom decodes the same tags back into the properties, and Display prints them by name. The
 * three methods walk the fields in the same order, and the tag numbers are the only link between
 * writer and reader. MeishiInfoNode and MeishiVoteNode values travel nested inside these fields.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 美食商家信息
    /// </summary>
    public sealed class YiyaMeishiShopInfo : ProtocolStruct
    {

        /// <summary>
        /// All 14 string fields start as empty strings, so an unset name or URL is "" rather than
        /// null. The list and node fields start null, and the numeric fields start at zero.
        /// </summary>
        private string _sSid = string.Empty;
        private string _sMainSid = string.Empty;
        private int _iCityID;
        private string _sCityName = string.Empty;
        private string _sName = string.Empty;
        private string _sSubName = string.Empty;
        private string _sAlias = string.Empty;
        private string _sAddress = string.Empty;
        private string _sOralAddr = string.Empty;
        /// <summary>
        /// Phone numbers are a plain list of strings that stays null until set or decoded. No
        /// format or count is enforced here.
        /// </summary>
        private List<string> _vecPhones;
        /// <summary>
        /// Commercial circle and district are single MeishiInfoNode objects. Cuisines and landmarks
        /// below are lists of the same node type.
        /// </summary>
        private MeishiInfoNode _stCommercialCircle;
        private MeishiInfoNode _stDistrict;
        private List<MeishiInfoNode> _vecCuisines;
        private List<MeishiInfoNode> _vecLandMarks;
        private string _sTrafficBus = string.Empty;
        private string _sTrafficSubway = string.Empty;
        /// <summary>
        /// Two coordinate pairs are stored side by side as separate longitude and latitude doubles.
        /// Nothing here converts one pair into the other, checks that they agree, or checks ranges,
        /// so a latitude of 200 would be stored and encoded unchanged.
        /// </summary>
        private double _dSosoLongitude;
        private double _dSosoLatitude;
        private double _dGoogleLongitude;
        private double _dGoogleLatitude;
        private int _iMainTypeID;
        private string _sMainTypeName = string.Empty;
        private int _iSubTypeID;
        private int _iConsume;
        private int _iDist;
        /// <summary>
        /// dGrade is an independent value; this class never computes it from the taste, service and
        /// environment scores that follow.
        /// </summary>
        private double _dGrade;
        private double _dTasteScore;
        private double _dServiceScore;
        private double _dEnviromentScore;
        /// <summary>
        /// Both vote lists hold MeishiVoteNode entries and stay null until they are assigned or
        /// decoded.
        /// </summary>
        private List<MeishiVoteNode> _vecAtmosphereStat;
        private List<MeishiVoteNode> _vecRecommendFoods;
        private string _sBusinessUrl = string.Empty;
        private int _iDataFromType;
        private int _iHasDeal;
        private string _sBigPhotoUrl = string.Empty;
        private string _sSmallPhotoUrl = string.Empty;
        /// <summary>
        /// dPrice is a double while iConsume is an int. Neither is derived from the other anywhere
        /// in this class.
        /// </summary>
        private double _dPrice;

        /// <summary>
        /// The setters store whatever they are given with no null or range check. Assigning null
        /// therefore replaces the empty-string default, and that null is what WriteTo later passes
        /// on.
        /// </summary>
        public string sSid
        {
            get { return _sSid; }
            set { _sSid = value; }
        }
        public string sMainSid
        {
            get { return _sMainSid; }
            set { _sMainSid = value; }
        }
        public int iCityID
        {
            get { return _iCityID; }
            set { _iCityID = value; }
        }
        public string sCityName
        {
            get { return _sCityName; }
            set { _sCityName = value; }
        }
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        public string sSubName
        {
            get { return _sSubName; }
            set { _sSubName = value; }
        }
        public string sAlias
        {
            get { return _sAlias; }
            set { _sAlias = value; }
        }
        public string sAddress
        {
            get { return _sAddress; }
            set { _sAddress = value; }
        }
        public string sOralAddr
        {
            get { return _sOralAddr; }
            set { _sOralAddr = value; }
        }
        public List<string> vecPhones
        {
            get { return _vecPhones; }
            set { _vecPhones = value; }
        }
        public MeishiInfoNode stCommercialCircle
        {
            get { return _stCommercialCircle; }
            set { _stCommercialCircle = value; }
        }
        public MeishiInfoNode stDistrict
        {
            get { return _stDistrict; }
            set { _stDistrict = value; }
        }
        public List<MeishiInfoNode> vecCuisines
        {
            get { return _vecCuisines; }
            set { _vecCuisines = value; }
        }
        public List<MeishiInfoNode> vecLandMarks
        {
            get { return _vecLandMarks; }
            set { _vecLandMarks = value; }
        }
        public string sTrafficBus
        {
            get { return _sTrafficBus; }
            set { _sTrafficBus = value; }
        }
        public string sTrafficSubway
        {
            get { return _sTrafficSubway; }
            set { _sTrafficSubway = value; }
        }
        public double dSosoLongitude
        {
            get { return _dSosoLongitude; }
            set { _dSosoLongitude = value; }
        }
        public double dSosoLatitude
        {
            get { return _dSosoLatitude; }
            set { _dSosoLatitude = value; }
        }
        public double dGoogleLongitude
        {
            get { return _dGoogleLongitude; }
            set { _dGoogleLongitude = value; }
        }
        public double dGoogleLatitude
        {
            get { return _dGoogleLatitude; }
            set { _dGoogleLatitude = value; }
        }
        public int iMainTypeID
        {
            get { return _iMainTypeID; }
            set { _iMainTypeID = value; }
        }
        public string sMainTypeName
        {
            get { return _sMainTypeName; }
            set { _sMainTypeName = value; }
        }
        public int iSubTypeID
        {
            get { return _iSubTypeID; }
            set { _iSubTypeID = value; }
        }
        public int iConsume
        {
            get { return _iConsume; }
            set { _iConsume = value; }
        }
        public int iDist
        {
            get { return _iDist; }
            set { _iDist = value; }
        }
        public double dGrade
        {
            get { return _dGrade; }
            set { _dGrade = value; }
        }
        public double dTasteScore
        {
            get { return _dTasteScore; }
            set { _dTasteScore = value; }
        }
        public double dServiceScore
        {
            get { return _dServiceScore; }
            set { _dServiceScore = value; }
        }
        public double dEnviromentScore
        {
            get { return _dEnviromentScore; }
            set { _dEnviromentScore = value; }
        }
        public List<MeishiVoteNode> vecAtmosphereStat
        {
            get { return _vecAtmosphereStat; }
            set { _vecAtmosphereStat = value; }
        }
        public List<MeishiVoteNode> vecRecommendFoods
        {
            get { return _vecRecommendFoods; }
            set { _vecRecommendFoods = value; }
        }
        public string sBusinessUrl
        {
            get { return _sBusinessUrl; }
            set { _sBusinessUrl = value; }
        }
        public int iDataFromType
        {
            get { return _iDataFromType; }
            set { _iDataFromType = value; }
        }
        public int iHasDeal
        {
            get { return _iHasDeal; }
            set { _iHasDeal = value; }
        }
        public string sBigPhotoUrl
        {
            get { return _sBigPhotoUrl; }
            set { _sBigPhotoUrl = value; }
        }
        public string sSmallPhotoUrl
        {
            get { return _sSmallPhotoUrl; }
            set { _sSmallPhotoUrl = value; }
        }
        public double dPrice
        {
            get { return _dPrice; }
            set { _dPrice = value; }
        }

        /// <summary>
        /// Writes all 37 fields through a new ProtocolEncodeStream built over es, with tags running
        /// 0 to 36 without gaps. A new field must take an unused tag here and the same tag in
        /// ReadFrom. Reusing or renumbering a tag would pair one field's data with another property
        /// on decode.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sSid, 0);
            _os.Write(sMainSid, 1);
            _os.Write(iCityID, 2);
            _os.Write(sCityName, 3);
            _os.Write(sName, 4);
            _os.Write(sSubName, 5);
            _os.Write(sAlias, 6);
            _os.Write(sAddress, 7);
            _os.Write(sOralAddr, 8);
            _os.Write(vecPhones, 9);
            // The node fields are passed to Write as whole objects, just as the lists are, rather
            // than field by field.
            _os.Write(stCommercialCircle, 10);
            _os.Write(stDistrict, 11);
            _os.Write(vecCuisines, 12);
            _os.Write(vecLandMarks, 13);
            _os.Write(sTrafficBus, 14);
            _os.Write(sTrafficSubway, 15);
            _os.Write(dSosoLongitude, 16);
            _os.Write(dSosoLatitude, 17);
            _os.Write(dGoogleLongitude, 18);
            _os.Write(dGoogleLatitude, 19);
            _os.Write(iMainTypeID, 20);
            _os.Write(sMainTypeName, 21);
            _os.Write(iSubTypeID, 22);
            _os.Write(iConsume, 23);
            _os.Write(iDist, 24);
            _os.Write(dGrade, 25);
            _os.Write(dTasteScore, 26);
            _os.Write(dServiceScore, 27);
            _os.Write(dEnviromentScore, 28);
            _os.Write(vecAtmosphereStat, 29);
            _os.Write(vecRecommendFoods, 30);
            _os.Write(sBusinessUrl, 31);
            _os.Write(iDataFromType, 32);
            _os.Write(iHasDeal, 33);
            _os.Write(sBigPhotoUrl, 34);
            _os.Write(sSmallPhotoUrl, 35);
            _os.Write(dPrice, 36);
        }
        /// <summary>
        /// Reads each tag into its property in the same order as WriteTo. For most fields the
        /// current property value is passed alongside the tag and the flag, and the returned value
        /// is assigned back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sSid = _is.Read(sSid, 0, false);
            sMainSid = _is.Read(sMainSid, 1, false);
            iCityID = _is.Read(iCityID, 2, false);
            sCityName = _is.Read(sCityName, 3, false);
            sName = _is.Read(sName, 4, false);
            sSubName = _is.Read(sSubName, 5, false);
            sAlias = _is.Read(sAlias, 6, false);
            sAddress = _is.Read(sAddress, 7, false);
            sOralAddr = _is.Read(sOralAddr, 8, false);
            vecPhones = _is.Read(vecPhones, 9, false);
            // The two node fields use the generic Read<MeishiInfoNode> overload, which takes only
            // the tag and the flag. The existing stCommercialCircle and stDistrict objects are not
            // handed to the decoder; each is replaced by whatever the call returns.
            stCommercialCircle = _is.Read<MeishiInfoNode>(10, false);
            stDistrict = _is.Read<MeishiInfoNode>(11, false);
            // On a freshly built object, vecCuisines and vecLandMarks are still null when they are
            // passed here.
            vecCuisines = _is.Read(vecCuisines, 12, false);
            vecLandMarks = _is.Read(vecLandMarks, 13, false);
            sTrafficBus = _is.Read(sTrafficBus, 14, false);
            sTrafficSubway = _is.Read(sTrafficSubway, 15, false);
            dSosoLongitude = _is.Read(dSosoLongitude, 16, false);
            dSosoLatitude = _is.Read(dSosoLatitude, 17, false);
            dGoogleLongitude = _is.Read(dGoogleLongitude, 18, false);
            dGoogleLatitude = _is.Read(dGoogleLatitude, 19, false);
            iMainTypeID = _is.Read(iMainTypeID, 20, false);
            sMainTypeName = _is.Read(sMainTypeName, 21, false);
            iSubTypeID = _is.Read(iSubTypeID, 22, false);
            iConsume = _is.Read(iConsume, 23, false);
            iDist = _is.Read(iDist, 24, false);
            dGrade = _is.Read(dGrade, 25, false);
            dTasteScore = _is.Read(dTasteScore, 26, false);
            dServiceScore = _is.Read(dServiceScore, 27, false);
            dEnviromentScore = _is.Read(dEnviromentScore, 28, false);
            vecAtmosphereStat = _is.Read(vecAtmosphereStat, 29, false);
            vecRecommendFoods = _is.Read(vecRecommendFoods, 30, false);
            sBusinessUrl = _is.Read(sBusinessUrl, 31, false);
            iDataFromType = _is.Read(iDataFromType, 32, false);
            iHasDeal = _is.Read(iHasDeal, 33, false);
            sBigPhotoUrl = _is.Read(sBigPhotoUrl, 34, false);
            sSmallPhotoUrl = _is.Read(sSmallPhotoUrl, 35, false);
            dPrice = _is.Read(dPrice, 36, false);
        }
        /// <summary>
        /// Prints every field with its property name through one ProtocolDisplayer at the given
        /// level, in tag order. Nested nodes and lists are passed as whole values.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sSid, "sSid");
            _ds.Display(sMainSid, "sMainSid");
            _ds.Display(iCityID, "iCityID");
            _ds.Display(sCityName, "sCityName");
            _ds.Display(sName, "sName");
            _ds.Display(sSubName, "sSubName");
            _ds.Display(sAlias, "sAlias");
            _ds.Display(sAddress, "sAddress");
            _ds.Display(sOralAddr, "sOralAddr");
            _ds.Display(vecPhones, "vecPhones");
            _ds.Display(stCommercialCircle, "stCommercialCircle");
            _ds.Display(stDistrict, "stDistrict");
            _ds.Display(vecCuisines, "vecCuisines");
            _ds.Display(vecLandMarks, "vecLandMarks");
            _ds.Display(sTrafficBus, "sTrafficBus");
            _ds.Display(sTrafficSubway, "sTrafficSubway");
            _ds.Display(dSosoLongitude, "dSosoLongitude");
            _ds.Display(dSosoLatitude, "dSosoLatitude");
            _ds.Display(dGoogleLongitude, "dGoogleLongitude");
            _ds.Display(dGoogleLatitude, "dGoogleLatitude");
            _ds.Display(iMainTypeID, "iMainTypeID");
            _ds.Display(sMainTypeName, "sMainTypeName");
            _ds.Display(iSubTypeID, "iSubTypeID");
            _ds.Display(iConsume, "iConsume");
            _ds.Display(iDist, "iDist");
            _ds.Display(dGrade, "dGrade");
            _ds.Display(dTasteScore, "dTasteScore");
            _ds.Display(dServiceScore, "dServiceScore");
            _ds.Display(dEnviromentScore, "dEnviromentScore");
            _ds.Display(vecAtmosphereStat, "vecAtmosphereStat");
            _ds.Display(vecRecommendFoods, "vecRecommendFoods");
            _ds.Display(sBusinessUrl, "sBusinessUrl");
            _ds.Display(iDataFromType, "iDataFromType");
            _ds.Display(iHasDeal, "iHasDeal");
            _ds.Display(sBigPhotoUrl, "sBigPhotoUrl");
            _ds.Display(sSmallPhotoUrl, "sSmallPhotoUrl");
            _ds.Display(dPrice, "dPrice");
        }
    }
}
