/*
 * Holds the protocol structs for a location lookup and a point-of-interest search.
 * MapPlatFormLBSReq sends a version, two ints, a Location and lists of Cells and Wifis;
 * MapPlatFormLBSRsp answers with a ResLocation and Details. MapPlatFormLBSInfo breaks an address
 * into six text parts plus a ResLocation. MapPlatFormPoiRsp nests a MapPlatFormPoiLocation and a
 * MapPlatFormPoiDetails, whose list holds MapPlatFormPoilistNode entries. Every struct follows one
 * pattern: WriteTo encodes each property under a numbered tag, ReadFrom reads the same tags into
 * the properties in the same order, and Display prints each property under its name.
 */
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// Address split into six text parts (tags 0 to 5) with a ResLocation coordinate at tag 6;
    /// WriteTo, ReadFrom and Display all walk the fields in that same order.
    /// </summary>
    public sealed class MapPlatFormLBSInfo : ProtocolStruct
    {

        #region 成员变量
        /// <summary>
        /// The six address strings start as the empty string rather than null, so a never-filled
        /// instance still has text in each of them; only _location starts null.
        /// </summary>
        string province = string.Empty;             /// <summary>省份名</summary>   
        string city = string.Empty;                 /// <summary>城市名</summary>       
        string district = string.Empty;             /// <summary>区县名</summary>       
        string town = string.Empty;                 /// <summary>乡镇名</summary>       
        string road = string.Empty;                 /// <summary>路名</summary>         
        string premises = string.Empty;             /// <summary>门牌信息</summary>     
        ResLocation _location;                      /// <summary>坐标</summary>        
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormLBSInfo() { }
        #endregion 构造函数

        #region 属性

        public string strProvince
        {
            get { return province; }
            set { province = value; }
        }

        public string strCity
        {
            get { return city; }
            set { city = value; }
        }

        public string strDistrict
        {
            get { return district; }
            set { district = value; }
        }

        public string strTown
        {
            get { return town; }
            set { town = value; }
        }

        public string strRoad
        {
            get { return road; }
            set { road = value; }
        }

        public string strPremises
        {
            get { return premises; }
            set { premises = value; }
        }

        /// <summary>坐标</summary>
        public ResLocation location
        {
            get { return _location; }
            set { _location = value; }
        }

        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes the seven fields under tags 0 to 6. Each tag must stay equal to the one ReadFrom
        /// uses for the same property, or a value is read back into the wrong field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(strProvince, 0);
            output.Write(strCity, 1);
            output.Write(strDistrict, 2);
            output.Write(strTown, 3);
            output.Write(strRoad, 4);
            output.Write(strPremises, 5);
            output.Write(location, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // For each string, the current value is passed in and the returned value is assigned
            // back, so after the call every property holds what the stream gave for its tag.
            strProvince = _is.Read(strProvince, 0, false);
            strCity = _is.Read(strCity, 1, false);
            strDistrict = _is.Read(strDistrict, 2, false);
            strTown = _is.Read(strTown, 3, false);
            strRoad = _is.Read(strRoad, 4, false);
            strPremises = _is.Read(strPremises, 5, false);
            // The coordinate uses the generic Read form, which takes no current value, so it needs
            // nothing from location even while that is still null on a new instance.
            location = _is.Read<ResLocation>(6, false);
        }

        /// <summary>
        /// Prints each field at the given indent level, labelled with its property name, in the
        /// same order as WriteTo.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(strProvince, "strProvince");
            pd.Display(strCity, "strCity");
            pd.Display(strDistrict, "strDistrict");
            pd.Display(strTown, "strTown");
            pd.Display(strRoad, "strRoad");
            pd.Display(strPremises, "strPremises");
            pd.Display(location, "location");
        }

        #endregion 流操作

    }
    /// <summary>
    /// Request for a location lookup, tagged 0 to 5: version, the address and source ints, a
    /// Location, then the Cells and Wifis lists.
    /// </summary>
    public sealed class MapPlatFormLBSReq : ProtocolStruct
    {

        #region 成员变量
        /// <summary>
        /// _version starts empty, while _address and _source start at 0 until set.
        /// </summary>
        string _version = string.Empty;             /// <summary>版本号</summary>
        int _address;                               /// <summary>是否需要地址信息</summary>    
        int _source;                                /// <summary>数据来源</summary>
        /// <summary>
        /// _location, _cells and _wifis start null and nothing in this class creates them, so the
        /// caller assigns them before WriteTo when they should carry data.
        /// </summary>
        Location _location;
        List<Cells> _cells;
        List<Wifis> _wifis;

        #endregion 成员变量

        #region 构造函数
        public MapPlatFormLBSReq() { }
        #endregion 构造函数

        #region 属性
        public string version
        {
            get { return this._version; }
            set { this._version = value; }
        }

        public int address
        {
            get { return this._address; }
            set { this._address = value; }
        }

        public int source
        {
            get { return this._source; }
            set { this._source = value; }
        }

        public Location location
        {
            get { return _location; }
            set { _location = value; }
        }

        public List<Cells> cells
        {
            get { return _cells; }
            set { _cells = value; }
        }

        public List<Wifis> wifis
        {
            get { return _wifis; }
            set { _wifis = value; }
        }
        #endregion 属性

        #region 流操作

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes the six fields in tag order; the two lists go out as whole collections, one
            // tag each, rather than one tag per element.
            var output = new ProtocolEncodeStream(es);

            output.Write(version, 0);
            output.Write(address, 1);
            output.Write(source, 2);
            output.Write(location, 3);
            output.Write(cells, 4);
            output.Write(wifis, 5);
        }

        /// <summary>
        /// Reads tags 0 to 5 into the matching properties; the string and the ints pass their
        /// current value in and take the result back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            version = _is.Read(version, 0, false);
            address = _is.Read(address, 1, false);
            source = _is.Read(source, 2, false);
            // location is decoded by type through the generic form, unlike the lists below, which
            // pass in their current and possibly null value.
            location = _is.Read<Location>(3, false);
            cells = _is.Read(cells, 4, false);
            wifis = _is.Read(wifis, 5, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            // The lists are printed through the same displayer as the scalar fields, under their
            // property names cells and wifis.
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(version, "version");
            pd.Display(address, "address");
            pd.Display(source, "source");
            pd.Display(location, "location");
            pd.Display(cells, "cells");
            pd.Display(wifis, "wifis");
        }

        #endregion 流操作
    }
    /// <summary>
    /// Answer to the location lookup: a ResLocation under tag 0 and its Details under tag 1, both
    /// starting null until read or set.
    /// </summary>
    public sealed class MapPlatFormLBSRsp : ProtocolStruct
    {
        #region 成员变量
        ResLocation _location;                      /// <summary>坐标</summary>        
        Details _details;                           /// <summary>location节点详细数据</summary>
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormLBSRsp() { }
        #endregion 构造函数

        #region 属性

        public ResLocation location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary> location节点详细数据</summary>
        public Details details
        {
            get { return _details; }
            set { _details = value; }
        }
        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes location first, then details, matching tags 0 and 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(location, 0);
            output.Write(details, 1);
        }

        /// <summary>
        /// Both fields are decoded by type and replace whatever was set before.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            location = _is.Read<ResLocation>(0, false);
            details = _is.Read<Details>(1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(location, "location");
            pd.Display(details, "details");
        }
        #endregion 流操作
    }
    /// <summary>
    /// Result of a POI search: error code (tag 0), result count (tag 1) and the list of
    /// MapPlatFormPoilistNode entries (tag 2).
    /// </summary>
    public sealed class MapPlatFormPoiDetails : ProtocolStruct
    {
        #region 成员变量
        int _err_code;                              /// <summary>错误码</summary>        
        /// <summary>
        /// _poi_num travels as its own field. Nothing here keeps it equal to _poilist.Count, so
        /// whoever fills this struct sets both, and a reader should not assume they agree.
        /// </summary>
        int _poi_num;                               /// <summary> 关键字POI检索结果数</summary>
        /// <summary>
        /// _poilist starts null; ReadFrom replaces it with the decoded list.
        /// </summary>
        List<MapPlatFormPoilistNode> _poilist;      /// <summary>POI信息的数组</summary>
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormPoiDetails() { }
        #endregion 构造函数

        #region 属性

        /// <summary>错误码</summary>
        public int err_code
        {
            get { return _err_code; }
            set { _err_code = value; }
        }

        /// <summary> POI结果数目</summary>
        public int poi_num
        {
            get { return _poi_num; }
            set { _poi_num = value; }
        }

        /// <summary>POI信息的数组</summary>
        public List<MapPlatFormPoilistNode> poilist
        {
            get { return _poilist; }
            set { _poilist = value; }
        }
        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes err_code, poi_num and the list under tags 0 to 2; the list goes as one collection
        /// under a single tag.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(err_code, 0);
            output.Write(poi_num, 1);
            output.Write(poilist, 2);
        }

        /// <summary>
        /// The count and the list are read separately from tags 1 and 2, so a decoded poi_num is
        /// taken as sent and is not recomputed from the list.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            err_code = _is.Read(err_code, 0, false);
            poi_num = _is.Read(poi_num, 1, false);
            poilist = _is.Read(poilist, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(err_code, "err_code");
            pd.Display(poi_num, "poi_num");
            pd.Display(poilist, "poilist");
        }
        #endregion 流操作
    }
    /// <summary>
    /// Coordinates as four doubles, tags 0 to 3. All start at 0.0, so an unset instance shows
    /// latitude 0, longitude 0 rather than marking the position as missing.
    /// </summary>
    public sealed class MapPlatFormPoiLocation : ProtocolStruct
    {
        #region 成员变量
        double _latitude;                           /// <summary>纬度</summary>        
        double _longitude;                          /// <summary>经度</summary>
        double _altitude;                           /// <summary>海拔</summary>
        double _accuracy;                           /// <summary>误差半径</summary>
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormPoiLocation() { }
        #endregion 构造函数

        #region 属性

        /// <summary>纬度</summary>
        public double latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>经度</summary>
        public double longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>海拔</summary>
        public double altitude
        {
            get { return _altitude; }
            set { _altitude = value; }
        }

        /// <summary>误差半径</summary>
        public double accuracy
        {
            get { return _accuracy; }
            set { _accuracy = value; }
        }
        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes latitude, longitude, altitude and accuracy in that tag order; ReadFrom must use
        /// the same four tags.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(latitude, 0);
            output.Write(longitude, 1);
            output.Write(altitude, 2);
            output.Write(accuracy, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            latitude = _is.Read(latitude, 0, false);
            longitude = _is.Read(longitude, 1, false);
            altitude = _is.Read(altitude, 2, false);
            accuracy = _is.Read(accuracy, 3, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(latitude, "latitude");
            pd.Display(longitude, "longitude");
            pd.Display(altitude, "altitude");
            pd.Display(accuracy, "accuracy");
        }

        #endregion 流操作
    }
    /// <summary>
    /// Outer POI response: a MapPlatFormPoiLocation under tag 0, and under tag 1 the
    /// MapPlatFormPoiDetails that carries the result list.
    /// </summary>
    public sealed class MapPlatFormPoiRsp : ProtocolStruct
    {
        #region 成员变量
        MapPlatFormPoiLocation _location;           /// <summary>坐标</summary>        
        MapPlatFormPoiDetails _details;             /// <summary>详细坐标</summary>
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormPoiRsp() { }
        #endregion 构造函数

        #region 属性

        /// <summary>坐标</summary>
        public MapPlatFormPoiLocation location
        {
            get { return _location; }
            set { _location = value; }
        }

        /// <summary>详细坐标</summary>
        public MapPlatFormPoiDetails details
        {
            get { return _details; }
            set { _details = value; }
        }
        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes location under tag 0 and details under tag 1; if either is still null, that null
        /// is what gets passed to Write.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(location, 0);
            output.Write(details, 1);
        }

        /// <summary>
        /// Both nested structs are decoded by type, so location and details are replaced rather
        /// than filled in place.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            location = _is.Read<MapPlatFormPoiLocation>(0, false);
            details = _is.Read<MapPlatFormPoiDetails>(1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(location, "location");
            pd.Display(details, "details");
        }

        #endregion 流操作
    }
    /// <summary>
    /// One POI entry of ten strings, tags 0 to 9. latitude and longitude are text here, unlike the
    /// doubles in MapPlatFormPoiLocation, so numeric use means parsing them first.
    /// </summary>
    public sealed class MapPlatFormPoilistNode : ProtocolStruct
    {
        #region 成员变量
        /// <summary>
        /// Every field starts as the empty string, so a new entry holds empty text rather than null
        /// in any field left unset.
        /// </summary>
        string _addr = string.Empty;                /// <summary>地址</summary>
        string _catalog = string.Empty;             /// <summary>catalog</summary>
        string _catalogid = string.Empty;           /// <summary>catalogid</summary>
        string _cityid = string.Empty;              /// <summary>所在城市编号</summary>
        string _dist = string.Empty;                /// <summary>dist</summary>
        string _hotvalue = string.Empty;            /// <summary>hotvalue</summary>
        string _latitude = string.Empty;            /// <summary>latitude</summary>
        string _longitude = string.Empty;           /// <summary>longitude</summary>
        string _name = string.Empty;                /// <summary>name</summary>
        string _uid = string.Empty;                 /// <summary>uid</summary>
        #endregion 成员变量

        #region 构造函数
        public MapPlatFormPoilistNode() { }
        #endregion 构造函数

        #region 属性

        /// <summary>地址</summary>
        public string addr
        {
            get { return _addr; }
            set { _addr = value; }
        }

        /// <summary>catalog</summary>
        public string catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

        /// <summary>catalogid</summary>
        public string catalogid
        {
            get { return _catalogid; }
            set { _catalogid = value; }
        }

        /// <summary>所在城市编号</summary>
        public string cityid
        {
            get { return _cityid; }
            set { _cityid = value; }
        }

        /// <summary>dist</summary>
        public string dist
        {
            get { return _dist; }
            set { _dist = value; }
        }

        /// <summary>hotvalue</summary>
        public string hotvalue
        {
            get { return _hotvalue; }
            set { _hotvalue = value; }
        }

        /// <summary>latitude</summary>
        public string latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        /// <summary>longitude</summary>
        public string longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        /// <summary>name</summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>uid</summary>
        public string uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        #endregion 属性

        #region 流操作

        /// <summary>
        /// Writes the ten strings in declaration order; a new field needs a matching line here, in
        /// ReadFrom and in Display, under a tag not used yet.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);

            output.Write(addr, 0);
            output.Write(catalog, 1);
            output.Write(catalogid, 2);
            output.Write(cityid, 3);
            output.Write(dist, 4);
            output.Write(hotvalue, 5);
            output.Write(latitude, 6);
            output.Write(longitude, 7);
            output.Write(name, 8);
            output.Write(uid, 9);
        }

        /// <summary>
        /// Reads tags 0 to 9 back in the same order, passing each current value in and assigning
        /// the result.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            addr = _is.Read(addr, 0, false);
            catalog = _is.Read(catalog, 1, false);
            catalogid = _is.Read(catalogid, 2, false);
            cityid = _is.Read(cityid, 3, false);
            dist = _is.Read(dist, 4, false);
            hotvalue = _is.Read(hotvalue, 5, false);
            latitude = _is.Read(latitude, 6, false);
            longitude = _is.Read(longitude, 7, false);
            name = _is.Read(name, 8, false);
            uid = _is.Read(uid, 9, false);
        }

        /// <summary>
        /// Prints all ten strings by property name in tag order.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(addr, "addr");
            pd.Display(catalog, "catalog");
            pd.Display(catalogid, "catalogid");
            pd.Display(cityid, "cityid");
            pd.Display(dist, "dist");
            pd.Display(hotvalue, "hotvalue");
            pd.Display(latitude, "latitude");
            pd.Display(longitude, "longitude");
            pd.Display(name, "name");
            pd.Display(uid, "uid");
        }
        #endregion 流操作
    }
}
