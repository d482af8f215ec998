/*
 * Defines request and reply records for a tagged binary protocol: a common reply header, keyword
 * and nearby place search replies, fund and stock quotes, minute-trend requests and replies,
 * capital-flow requests and replies, and a per-security statistics record. Each record derives
 * from ProtocolStruct and keeps plain properties over private backing fields, overriding WriteTo,
 * ReadFrom and Display. WriteTo sends fields through a ProtocolEncodeStream built over the one
 * passed in, each under a small integer tag. ReadFrom pulls the same tags back from a
 * ProtocolDecodeStream, and Display prints each field under a literal name through a
 * ProtocolDisplayer. Nested records travel as lists or as struct fields, so RtMinRsp carries
 * RtMinDesc entries and SHZHCapitalFlowTrendRsp carries SHZHCapitalFlowTrendInfo entries. Within
 * one type, the tag numbers in WriteTo and ReadFrom must stay identical for a value to survive a
 * round trip.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 公共应答包头
    /// </summary>
    public sealed class RspHeader : ProtocolStruct
    {
        /// <summary>
        /// The constructor leaves every field at its initializer: version 2, zero account type and
        /// result, and empty strings. A header that is never filled in therefore still encodes
        /// without handing any null string to the stream.
        /// </summary>
        public RspHeader() {
        }
        /// <summary>
        /// Backs shVersion. The initial 2 is what WriteTo sends when no caller assigns a version,
        /// and ReadFrom overwrites it with the decoded value.
        /// </summary>
        private short mqs = 2;
        /// <summary>
        /// 协议版本号
        /// </summary>
        public short shVersion {
            get {
                return this.mqs;
            }
            set {
                this.mqs = value;
            }
        }
        /// <summary>
        /// Backs eUinType. It starts at zero like any int field and is sent as given, with no range
        /// check in this class.
        /// </summary>
        private int mqt;
        /// <summary>
        /// 账号类型
        /// </summary>
        public int eUinType {
            get {
                return this.mqt;
            }
            set {
                this.mqt = value;
            }
        }
        /// <summary>
        /// Backs strUin. Starting at string.Empty means Write and Display get an empty string
        /// rather than null for an unset account.
        /// </summary>
        private string mqu = string.Empty;
        /// <summary>
        /// 用户账号
        /// </summary>
        public string strUin {
            get {
                return this.mqu;
            }
            set {
                this.mqu = value;
            }
        }
        /// <summary>
        /// Backs strCookie. The header writes it on tag 3 exactly as stored and reads it back the
        /// same way, without inspecting its contents.
        /// </summary>
        private string mqv = string.Empty;
        /// <summary>
        /// 自定义字段
        /// </summary>
        public string strCookie {
            get {
                return this.mqv;
            }
            set {
                this.mqv = value;
            }
        }
        /// <summary>
        /// Backs eResult. It is zero by default, so a freshly built header reports the success code
        /// until a caller assigns a failure value.
        /// </summary>
        private int mqw;
        /// <summary>
        /// 返回码 0表示成功 非0表示失败
        /// </summary>
        public int eResult {
            get {
                return this.mqw;
            }
            set {
                this.mqw = value;
            }
        }
        /// <summary>
        /// Backs strErrMsg. It is empty by default, so a successful reply carries an empty message
        /// rather than null.
        /// </summary>
        private string mqx = string.Empty;
        /// <summary>
        /// 错误原因
        /// </summary>
        public string strErrMsg {
            get {
                return this.mqx;
            }
            set {
                this.mqx = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            // Writes go through a new encode stream constructed over es rather than through es
            // directly. The fields then follow in tag order 0 to 5.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag here must match the one ReadFrom uses for the same field. ReadFrom looks up
            // shVersion by tag 0, so renumbering only one side would break decoding of data
            // written by the other.
            _os.Write(this.shVersion, 0);
            _os.Write(this.eUinType, 1);
            _os.Write(this.strUin, 2);
            _os.Write(this.strCookie, 3);
            // eResult goes out on tag 4, after the cookie and before the message. The receiver
            // identifies it by this number, not by its name or its position in the method.
            _os.Write(this.eResult, 4);
            _os.Write(this.strErrMsg, 5);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // Each Read gets the current field value, which picks the typed overload, together
            // with the tag and a flag. Every read in this header passes true as the flag, as the
            // two search replies below do, while the later records pass false.
            this.shVersion = _is.Read(this.shVersion, 0, true);
            this.eUinType = _is.Read(this.eUinType, 1, true);
            this.strUin = _is.Read(this.strUin, 2, true);
            this.strCookie = _is.Read(this.strCookie, 3, true);
            this.eResult = _is.Read(this.eResult, 4, true);
            this.strErrMsg = _is.Read(this.strErrMsg, 5, true);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            // Display lists the fields in tag order. The names are string literals, so renaming a
            // property does not change the label printed for it.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.shVersion, @"shVersion");
            _ds.Display(this.eUinType, @"eUinType");
            _ds.Display(this.strUin, @"strUin");
            _ds.Display(this.strCookie, @"strCookie");
            _ds.Display(this.eResult, @"eResult");
            _ds.Display(this.strErrMsg, @"strErrMsg");
        }
    }



    /// <summary>
    /// 搜关键字搜索API应答
    /// </summary>
    public sealed class RspSearchCityPoiListApi : ProtocolStruct
    {
        /// <summary>
        /// A new instance has a zero city code and total, and a null vPoiList because mra has no
        /// initializer.
        /// </summary>
        public RspSearchCityPoiListApi() {
        }
        private int mqy;
        /// <summary>
        /// 城市code
        /// </summary>
        public int iCityCode {
            get {
                return this.mqy;
            }
            set {
                this.mqy = value;
            }
        }
        /// <summary>
        /// Backs iCityCode. Like iTotalNum, it is written and read independently of the list.
        /// </summary>
        private int mqz;
        /// <summary>
        /// 总数
        /// </summary>
        public int iTotalNum {
            // iTotalNum travels apart from vPoiList, and neither WriteTo nor ReadFrom compares it
            // with the list's Count. The two can therefore differ, for instance a total of 50
            // alongside 10 entries in the list.
            get {
                return this.mqz;
            }
            set {
                this.mqz = value;
            }
        }
        /// <summary>
        /// Backs vPoiList. It stays null until it is assigned or decoded, so code that iterates it
        /// on a fresh object must check for null first.
        /// </summary>
        private List<PoiInfo> mra;
        /// <summary>
        /// poi详情
        /// </summary>
        public List<PoiInfo> vPoiList {
            get {
                return this.mra;
            }
            set {
                this.mra = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0, 1 and 2 follow declaration order, and ReadFrom mirrors them exactly.
            _os.Write(this.iCityCode, 0);
            _os.Write(this.iTotalNum, 1);
            // The cast to ICollection<PoiInfo> selects the generic collection overload of Write. A
            // null list stays null through the cast and is passed on as is.
            _os.Write<PoiInfo>((ICollection<PoiInfo>)this.vPoiList, 2);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.iCityCode = _is.Read(this.iCityCode, 0, true);
            this.iTotalNum = _is.Read(this.iTotalNum, 1, true);
            // The current list, which is null on a fresh instance, goes to the generic Read with
            // tag 2. The returned list replaces the field.
            this.vPoiList = _is.Read<PoiInfo>(this.vPoiList, 2, true);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iCityCode, @"iCityCode");
            _ds.Display(this.iTotalNum, @"iTotalNum");
            // Display<PoiInfo> receives the list itself, so the entries are rendered through that
            // generic overload under the vPoiList label.
            _ds.Display<PoiInfo>(this.vPoiList, @"vPoiList");
        }
    }

    /// <summary>
    /// 搜周边poi搜索API应答
    /// </summary>
    public sealed class RspSearchNearPoiListApi : ProtocolStruct
    {
        /// <summary>
        /// A fresh instance holds a null stUsrLoc, a null vPoiList and a zero total.
        /// </summary>
        public RspSearchNearPoiListApi() {
        }
        /// <summary>
        /// Backs stUsrLoc with a nested GPS record rather than loose coordinates, so the location
        /// is encoded and decoded as one struct on tag 0.
        /// </summary>
        private GPS mrb;
        /// <summary>
        /// 用户location
        /// </summary>
        public GPS stUsrLoc {
            get {
                return this.mrb;
            }
            set {
                this.mrb = value;
            }
        }
        private int mrc;
        /// <summary>
        /// 总数
        /// </summary>
        public int iTotalNum {
            get {
                return this.mrc;
            }
            set {
                this.mrc = value;
            }
        }
        /// <summary>
        /// Backs vPoiList. Here too the list starts null and is never checked against iTotalNum.
        /// </summary>
        private List<PoiInfo> mrd;
        /// <summary>
        /// poi详情
        /// </summary>
        public List<PoiInfo> vPoiList {
            get {
                return this.mrd;
            }
            set {
                this.mrd = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Casting stUsrLoc to ProtocolStruct sends it through the struct overload of Write as
            // a nested record on tag 0.
            _os.Write((ProtocolStruct)this.stUsrLoc, 0);
            _os.Write(this.iTotalNum, 1);
            _os.Write<PoiInfo>((ICollection<PoiInfo>)this.vPoiList, 2);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // Unlike the other reads, this generic overload takes no current value. Whatever
            // stUsrLoc held before is replaced by the GPS that the call returns.
            this.stUsrLoc = _is.Read<GPS>(0, true);
            this.iTotalNum = _is.Read(this.iTotalNum, 1, true);
            this.vPoiList = _is.Read<PoiInfo>(this.vPoiList, 2, true);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display<GPS> renders the nested location under the stUsrLoc label, ahead of the
            // total and the list, matching the tag order.
            _ds.Display<GPS>(this.stUsrLoc, @"stUsrLoc");
            _ds.Display(this.iTotalNum, @"iTotalNum");
            _ds.Display<PoiInfo>(this.vPoiList, @"vPoiList");
        }
    }

    /// <summary>
    /// 实时基金信息
    /// </summary>
    public sealed class RtFundInfo : ProtocolStruct
    {
        /// <summary>
        /// All fourteen fields are strings that start as string.Empty. An instance that was never
        /// decoded therefore displays empty text for each field rather than null.
        /// </summary>
        public RtFundInfo() {
        }
        private string mre = string.Empty;
        /// <summary>
        /// 基金名称
        /// </summary>
        public string sName {
            get {
                return this.mre;
            }
            set {
                this.mre = value;
            }
        }
        private string mrf = string.Empty;
        /// <summary>
        /// 基金代码
        /// </summary>
        public string sCode {
            get {
                return this.mrf;
            }
            set {
                this.mrf = value;
            }
        }
        /// <summary>
        /// Backs sNetValueDate as text. Nothing here parses it, so a value such as 0623 keeps the
        /// leading zero that an int would drop.
        /// </summary>
        private string mrg = string.Empty;
        /// <summary>
        /// 净值日期 格式 0623
        /// </summary>
        public string sNetValueDate {
            get {
                return this.mrg;
            }
            set {
                this.mrg = value;
            }
        }
        /// <summary>
        /// The prices, changes and percentages in this record are preformatted strings. Any
        /// arithmetic needs the caller to parse them first, and values carrying a percent sign need
        /// that suffix removed before parsing.
        /// </summary>
        private string mrh = string.Empty;
        /// <summary>
        /// 单位净值 格式 1。5678
        /// </summary>
        public string sUnitNetPrice {
            get {
                return this.mrh;
            }
            set {
                this.mrh = value;
            }
        }
        private string mri = string.Empty;
        /// <summary>
        /// 单位净值涨跌额 格式 -0。0123
        /// </summary>
        public string sNetPriceChange {
            get {
                return this.mri;
            }
            set {
                this.mri = value;
            }
        }
        private string mrj = string.Empty;
        /// <summary>
        /// 单位净值涨跌幅 格式 -2。03%
        /// </summary>
        public string sNetChangeLevel {
            get {
                return this.mrj;
            }
            set {
                this.mrj = value;
            }
        }
        /// <summary>
        /// Backs sValPrice. The estimated figures are kept alongside the official net value, and
        /// nothing in this class derives one from the other.
        /// </summary>
        private string mrk = string.Empty;
        /// <summary>
        /// 估值净值 XXXX.XXXX
        /// </summary>
        public string sValPrice {
            get {
                return this.mrk;
            }
            set {
                this.mrk = value;
            }
        }
        private string mrl = string.Empty;
        /// <summary>
        /// 估值净值涨跌额 XXXX.XXXX
        /// </summary>
        public string sValPriceChange {
            get {
                return this.mrl;
            }
            set {
                this.mrl = value;
            }
        }
        private string mrm = string.Empty;
        /// <summary>
        /// 估值净值涨跌幅 XXXX。XX
        /// </summary>
        public string sValChangeLevel {
            get {
                return this.mrm;
            }
            set {
                this.mrm = value;
            }
        }
        /// <summary>
        /// Backs sValTime as hour-and-minute text. Comparing two such strings ordinally orders them
        /// correctly only while both keep the two-digit layout, as with 09:15 sorting before 10:05.
        /// </summary>
        private string mrn = string.Empty;
        /// <summary>
        /// 估算时间 格式：09:15
        /// </summary>
        public string sValTime {
            get {
                return this.mrn;
            }
            set {
                this.mrn = value;
            }
        }
        private string mro = string.Empty;
        /// <summary>
        /// 昨日净值 格式：1。2456
        /// </summary>
        public string sYesterdayNetValue {
            get {
                return this.mro;
            }
            set {
                this.mro = value;
            }
        }
        /// <summary>
        /// Backs sFundShare. The text includes a unit suffix, so it cannot be parsed as a number
        /// without stripping that suffix.
        /// </summary>
        private string mrp = string.Empty;
        /// <summary>
        /// 资产规模 格式：21.29亿份
        /// </summary>
        public string sFundShare {
            get {
                return this.mrp;
            }
            set {
                this.mrp = value;
            }
        }
        private string mrr = string.Empty;
        /// <summary>
        /// 分红再投资 格式：0（不带%）
        /// </summary>
        public string sPerRed {
            get {
                return this.mrr;
            }
            set {
                this.mrr = value;
            }
        }
        /// <summary>
        /// Backs sCumuNet, the last field, which goes out on tag 13.
        /// </summary>
        private string mrs = string.Empty;
        /// <summary>
        /// 累计净值 格式：XXX.XXXX
        /// </summary>
        public string sCumuNet {
            get {
                return this.mrs;
            }
            set {
                this.mrs = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            // Fields go out on tags 0 through 13 in declaration order. Adding a field means giving
            // it a new tag number so that it does not collide with these.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.sCode, 1);
            _os.Write(this.sNetValueDate, 2);
            _os.Write(this.sUnitNetPrice, 3);
            _os.Write(this.sNetPriceChange, 4);
            _os.Write(this.sNetChangeLevel, 5);
            _os.Write(this.sValPrice, 6);
            _os.Write(this.sValPriceChange, 7);
            _os.Write(this.sValChangeLevel, 8);
            _os.Write(this.sValTime, 9);
            _os.Write(this.sYesterdayNetValue, 10);
            _os.Write(this.sFundShare, 11);
            _os.Write(this.sPerRed, 12);
            _os.Write(this.sCumuNet, 13);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // Every read here passes false as the flag, unlike RspHeader. The current string,
            // which is empty on a fresh instance, goes in with each tag, and the result replaces
            // it.
            this.sName = _is.Read(this.sName, 0, false);
            this.sCode = _is.Read(this.sCode, 1, false);
            this.sNetValueDate = _is.Read(this.sNetValueDate, 2, false);
            this.sUnitNetPrice = _is.Read(this.sUnitNetPrice, 3, false);
            this.sNetPriceChange = _is.Read(this.sNetPriceChange, 4, false);
            this.sNetChangeLevel = _is.Read(this.sNetChangeLevel, 5, false);
            this.sValPrice = _is.Read(this.sValPrice, 6, false);
            this.sValPriceChange = _is.Read(this.sValPriceChange, 7, false);
            this.sValChangeLevel = _is.Read(this.sValChangeLevel, 8, false);
            this.sValTime = _is.Read(this.sValTime, 9, false);
            this.sYesterdayNetValue = _is.Read(this.sYesterdayNetValue, 10, false);
            this.sFundShare = _is.Read(this.sFundShare, 11, false);
            this.sPerRed = _is.Read(this.sPerRed, 12, false);
            this.sCumuNet = _is.Read(this.sCumuNet, 13, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            // Display order matches the tags, so printed output lines up with the encoded layout
            // field by field.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, @"sName");
            _ds.Display(this.sCode, @"sCode");
            _ds.Display(this.sNetValueDate, @"sNetValueDate");
            _ds.Display(this.sUnitNetPrice, @"sUnitNetPrice");
            _ds.Display(this.sNetPriceChange, @"sNetPriceChange");
            _ds.Display(this.sNetChangeLevel, @"sNetChangeLevel");
            _ds.Display(this.sValPrice, @"sValPrice");
            _ds.Display(this.sValPriceChange, @"sValPriceChange");
            _ds.Display(this.sValChangeLevel, @"sValChangeLevel");
            _ds.Display(this.sValTime, @"sValTime");
            _ds.Display(this.sYesterdayNetValue, @"sYesterdayNetValue");
            _ds.Display(this.sFundShare, @"sFundShare");
            _ds.Display(this.sPerRed, @"sPerRed");
            _ds.Display(this.sCumuNet, @"sCumuNet");
        }
    }


    /// <summary>
    /// 实时分时轨迹描述结构
    /// </summary>
    public sealed class RtMinDesc : ProtocolStruct
    {
        /// <summary>
        /// In a fresh instance sDate is empty, vTrendDesc is null and fPreClose is zero.
        /// </summary>
        public RtMinDesc() {
        }
        private string mrt = string.Empty;
        /// <summary>
        /// 日期描述，为YYYYMMDD格式
        /// </summary>
        public string sDate {
            get {
                return this.mrt;
            }
            set {
                this.mrt = value;
            }
        }
        /// <summary>
        /// Backs vTrendDesc. It stays null until it is assigned or decoded, so readers must check
        /// for null before enumerating it.
        /// </summary>
        private List<TrendDesc> mru;
        /// <summary>
        /// 描述col
        /// </summary>
        public List<TrendDesc> vTrendDesc {
            get {
                return this.mru;
            }
            set {
                this.mru = value;
            }
        }
        /// <summary>
        /// Backs fPreClose as a float rather than text as in the quote records. It can be used in
        /// arithmetic directly, at float precision of about seven significant digits.
        /// </summary>
        private float mrv;
        /// <summary>
        /// 昨日收盘价
        /// </summary>
        public float fPreClose {
            get {
                return this.mrv;
            }
            set {
                this.mrv = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
            // The cast to ICollection<TrendDesc> picks the collection overload of Write for tag 1.
            // A null list passes through unchanged.
            _os.Write<TrendDesc>((ICollection<TrendDesc>)this.vTrendDesc, 1);
            _os.Write(this.fPreClose, 2);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
            this.vTrendDesc = _is.Read<TrendDesc>(this.vTrendDesc, 1, false);
            // The decoded value is cast to float before it is stored. Every float field read in
            // this file is cast explicitly in the same way.
            this.fPreClose = (float)_is.Read(this.fPreClose, 2, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDate, @"sDate");
            _ds.Display<TrendDesc>(this.vTrendDesc, @"vTrendDesc");
            _ds.Display(this.fPreClose, @"fPreClose");
        }
    }


    /// <summary>
    /// 实时分时 请求包
    /// </summary>
    public sealed class RtMinReq : ProtocolStruct
    {
        /// <summary>
        /// Defaults are an empty code and date, an iNum of 1 and an iMinute of 0.
        /// </summary>
        public RtMinReq() {
        }
        private string mrw = string.Empty;
        /// <summary>
        /// 请求类类型，必须为XX_CN，具体参见QS_Quote_Tools_Lib::Comm。
        /// </summary>
        public string sDtSecCode {
            get {
                return this.mrw;
            }
            set {
                this.mrw = value;
            }
        }
        /// <summary>
        /// Backs iNum. Starting at 1 keeps a request that never sets it inside the single-day case,
        /// where sDate is honoured.
        /// </summary>
        private int mrx = 1;
        /// <summary>
        /// 请求的多天数据，第1天为当前天，1为1天 ，2为2天，依次类的
        /// </summary>
        public int iNum {
            get {
                return this.mrx;
            }
            set {
                this.mrx = value;
            }
        }
        private string mry = string.Empty;
        /// <summary>
        /// 日期，为YYYYMMDD，本字段只对，iNum＝1有效
        /// </summary>
        public string sDate {
            get {
                return this.mry;
            }
            set {
                this.mry = value;
            }
        }
        /// <summary>
        /// Backs iMinute. Nothing in this class clamps it to the 240 ceiling in its doc, so values
        /// such as 300 or -1 are encoded unchanged and left to the receiver.
        /// </summary>
        private int mrz;
        /// <summary>
        /// 请求几分钟的数据，最大值为每天分钟数240 = 1天昨天的数据
        /// </summary>
        public int iMinute {
            get {
                return this.mrz;
            }
            set {
                this.mrz = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 3 follow declaration order: code, day count, date, then minutes.
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.iNum, 1);
            _os.Write(this.sDate, 2);
            _os.Write(this.iMinute, 3);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // Reads pass false and the current value for each tag, so a decoded request keeps the
            // same field-to-tag mapping that WriteTo produced.
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.iNum = _is.Read(this.iNum, 1, false);
            this.sDate = _is.Read(this.sDate, 2, false);
            this.iMinute = _is.Read(this.iMinute, 3, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sDtSecCode, @"sDtSecCode");
            _ds.Display(this.iNum, @"iNum");
            _ds.Display(this.sDate, @"sDate");
            _ds.Display(this.iMinute, @"iMinute");
        }
    }


    /// <summary>
    /// 实时分时 请求返回
    /// </summary>
    public sealed class RtMinRsp : ProtocolStruct
    {
        /// <summary>
        /// A fresh reply has a null vRtMinDesc and a bSupport of true.
        /// </summary>
        public RtMinRsp() {
        }
        private List<RtMinDesc> msa;
        /// <summary>
        /// 实时分时描述，为1 + 请求的天数，最前1个为当前时间轨迹
        /// </summary>
        public List<RtMinDesc> vRtMinDesc {
            get {
                return this.msa;
            }
            set {
                this.msa = value;
            }
        }
        /// <summary>
        /// Backs bSupport. Starting at true means a reply built without setting it claims the
        /// service is supported.
        /// </summary>
        private bool msb = true;
        /// <summary>
        /// 0不支持该数据服务 1支持该数据服务
        /// </summary>
        public bool bSupport {
            get {
                return this.msb;
            }
            set {
                this.msb = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The list goes out first, on tag 0, through the collection overload selected by the
            // ICollection cast, and the flag follows on tag 1.
            _os.Write<RtMinDesc>((ICollection<RtMinDesc>)this.vRtMinDesc, 0);
            _os.Write(this.bSupport, 1);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // The current list, null on a fresh instance, is handed to the generic Read, and the
            // returned list replaces it.
            this.vRtMinDesc = _is.Read<RtMinDesc>(this.vRtMinDesc, 0, false);
            // Boxing bSupport to object selects the object overload of Read. The result is unboxed
            // with a bool cast, which throws InvalidCastException if the returned object is not a
            // bool and NullReferenceException if it is null.
            this.bSupport = (bool)_is.Read((object)this.bSupport, 1, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<RtMinDesc>(this.vRtMinDesc, @"vRtMinDesc");
            _ds.Display(this.bSupport, @"bSupport");
        }
    }


    /// <summary>
    /// 实时股票信息
    /// </summary>
    public sealed class RtStockInfo : ProtocolStruct
    {
        /// <summary>
        /// All fifteen fields are strings that start as string.Empty, encoded on tags 0 through 14
        /// in declaration order.
        /// </summary>
        public RtStockInfo() {
        }
        private string msc = string.Empty;
        /// <summary>
        /// 股票名称
        /// </summary>
        public string sName {
            get {
                return this.msc;
            }
            set {
                this.msc = value;
            }
        }
        private string msd = string.Empty;
        /// <summary>
        /// 股票代码
        /// </summary>
        public string sCode {
            get {
                return this.msd;
            }
            set {
                this.msd = value;
            }
        }
        private string mse = string.Empty;
        /// <summary>
        /// 更新时间 格式 10：30：46
        /// </summary>
        public string sUpdateTime {
            get {
                return this.mse;
            }
            set {
                this.mse = value;
            }
        }
        private string msf = string.Empty;
        /// <summary>
        /// 行情
        /// </summary>
        public string sMarketStat {
            get {
                return this.msf;
            }
            set {
                this.msf = value;
            }
        }
        /// <summary>
        /// sNewestPrice, sPriceChange and sChangeLevel are independent strings, and nothing here
        /// derives one from another. A caller that updates the price must set the change and
        /// percentage too in order to keep them consistent.
        /// </summary>
        private string msh = string.Empty;
        /// <summary>
        /// 当前价格 格式 10。23
        /// </summary>
        public string sNewestPrice {
            get {
                return this.msh;
            }
            set {
                this.msh = value;
            }
        }
        private string msi = string.Empty;
        /// <summary>
        /// 涨跌额 格式 1。56
        /// </summary>
        public string sPriceChange {
            get {
                return this.msi;
            }
            set {
                this.msi = value;
            }
        }
        private string msj = string.Empty;
        /// <summary>
        /// 涨跌幅 格式： 5.26%
        /// </summary>
        public string sChangeLevel {
            get {
                return this.msj;
            }
            set {
                this.msj = value;
            }
        }
        private string msk = string.Empty;
        /// <summary>
        /// 昨收 格式： 13.26
        /// </summary>
        public string sYesterdayClose {
            get {
                return this.msk;
            }
            set {
                this.msk = value;
            }
        }
        private string msl = string.Empty;
        /// <summary>
        /// 今开 格式： 14.56
        /// </summary>
        public string sTodayOpen {
            get {
                return this.msl;
            }
            set {
                this.msl = value;
            }
        }
        private string msm = string.Empty;
        /// <summary>
        /// 振幅 格式： 5.22%
        /// </summary>
        public string sAmp {
            get {
                return this.msm;
            }
            set {
                this.msm = value;
            }
        }
        /// <summary>
        /// Backs sDealNum. The text carries a unit suffix, so it must have that suffix removed
        /// before any numeric parsing.
        /// </summary>
        private string msn = string.Empty;
        /// <summary>
        /// 成交量 格式： 15.6万手
        /// </summary>
        public string sDealNum {
            get {
                return this.msn;
            }
            set {
                this.msn = value;
            }
        }
        private string mso = string.Empty;
        /// <summary>
        /// 最高 格式 20.56
        /// </summary>
        public string sHPrice {
            get {
                return this.mso;
            }
            set {
                this.mso = value;
            }
        }
        private string msp = string.Empty;
        /// <summary>
        /// 最低 格式 7.16
        /// </summary>
        public string sLPrice {
            get {
                return this.msp;
            }
            set {
                this.msp = value;
            }
        }
        private string msq = string.Empty;
        /// <summary>
        /// 总市值 格式 20.56
        /// </summary>
        public string sMarketValue {
            get {
                return this.msq;
            }
            set {
                this.msq = value;
            }
        }
        /// <summary>
        /// Backs sDealPrice, the final field, which goes out on tag 14.
        /// </summary>
        private string msr = string.Empty;
        /// <summary>
        /// 成交额 格式 240.56亿
        /// </summary>
        public string sDealPrice {
            get {
                return this.msr;
            }
            set {
                this.msr = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            // The write order and tag numbers here must stay in step with ReadFrom below, which
            // expects the same 0 to 14 mapping.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sName, 0);
            _os.Write(this.sCode, 1);
            _os.Write(this.sUpdateTime, 2);
            _os.Write(this.sMarketStat, 3);
            _os.Write(this.sNewestPrice, 4);
            _os.Write(this.sPriceChange, 5);
            _os.Write(this.sChangeLevel, 6);
            _os.Write(this.sYesterdayClose, 7);
            _os.Write(this.sTodayOpen, 8);
            _os.Write(this.sAmp, 9);
            _os.Write(this.sDealNum, 10);
            _os.Write(this.sHPrice, 11);
            _os.Write(this.sLPrice, 12);
            _os.Write(this.sMarketValue, 13);
            _os.Write(this.sDealPrice, 14);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // Every read passes false and the current string, so a field still holds its previous
            // text unless the decoder replaces it.
            this.sName = _is.Read(this.sName, 0, false);
            this.sCode = _is.Read(this.sCode, 1, false);
            this.sUpdateTime = _is.Read(this.sUpdateTime, 2, false);
            this.sMarketStat = _is.Read(this.sMarketStat, 3, false);
            this.sNewestPrice = _is.Read(this.sNewestPrice, 4, false);
            this.sPriceChange = _is.Read(this.sPriceChange, 5, false);
            this.sChangeLevel = _is.Read(this.sChangeLevel, 6, false);
            this.sYesterdayClose = _is.Read(this.sYesterdayClose, 7, false);
            this.sTodayOpen = _is.Read(this.sTodayOpen, 8, false);
            this.sAmp = _is.Read(this.sAmp, 9, false);
            this.sDealNum = _is.Read(this.sDealNum, 10, false);
            this.sHPrice = _is.Read(this.sHPrice, 11, false);
            this.sLPrice = _is.Read(this.sLPrice, 12, false);
            this.sMarketValue = _is.Read(this.sMarketValue, 13, false);
            this.sDealPrice = _is.Read(this.sDealPrice, 14, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            // Display prints the fields in the same order as the tags, each under its literal
            // name.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sName, @"sName");
            _ds.Display(this.sCode, @"sCode");
            _ds.Display(this.sUpdateTime, @"sUpdateTime");
            _ds.Display(this.sMarketStat, @"sMarketStat");
            _ds.Display(this.sNewestPrice, @"sNewestPrice");
            _ds.Display(this.sPriceChange, @"sPriceChange");
            _ds.Display(this.sChangeLevel, @"sChangeLevel");
            _ds.Display(this.sYesterdayClose, @"sYesterdayClose");
            _ds.Display(this.sTodayOpen, @"sTodayOpen");
            _ds.Display(this.sAmp, @"sAmp");
            _ds.Display(this.sDealNum, @"sDealNum");
            _ds.Display(this.sHPrice, @"sHPrice");
            _ds.Display(this.sLPrice, @"sLPrice");
            _ds.Display(this.sMarketValue, @"sMarketValue");
            _ds.Display(this.sDealPrice, @"sDealPrice");
        }
    }


    /// <summary>
    /// 沪股通/深股通/港股通历史查询请求
    /// </summary>
    public sealed class SHZHCapitalFlowHisReq : ProtocolStruct
    {
        /// <summary>
        /// The request holds a single int, which is zero until set.
        /// </summary>
        public SHZHCapitalFlowHisReq() {
        }
        /// <summary>
        /// Backs iDate as an int. An eight-digit YYYYMMDD value fits within int's ten-digit range,
        /// and such values compare numerically in calendar order.
        /// </summary>
        private int mss;
        /// <summary>
        /// 请求的日期：YYYYMMDD
        /// </summary>
        public int iDate {
            get {
                return this.mss;
            }
            set {
                this.mss = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Only tag 0 is written, so this request encodes nothing but the date.
            _os.Write(this.iDate, 0);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iDate, @"iDate");
        }
    }


    /// <summary>
    /// 沪股通/深股通/港股通实时信息返回
    /// </summary>
    public sealed class SHZHCapitalFlowTrendInfo : ProtocolStruct
    {
        /// <summary>
        /// Every field starts at zero, since none of them has an initializer.
        /// </summary>
        public SHZHCapitalFlowTrendInfo() {
        }
        /// <summary>
        /// Backs iTime as an int, so a time written as 0931 is held as 931 with its leading zero
        /// lost. Callers that format it need to pad it back to four digits.
        /// </summary>
        private int mst;
        /// <summary>
        /// 时间：例如0931
        /// </summary>
        public int iTime {
            get {
                return this.mst;
            }
            set {
                this.mst = value;
            }
        }
        /// <summary>
        /// The rate and all the amounts are floats, so values beyond about seven significant digits
        /// are rounded. For instance, 123456789 is stored as 123456792.
        /// </summary>
        private float msu;
        /// <summary>
        /// 人民币港元汇率
        /// </summary>
        public float fRmbHkExchangeRate {
            get {
                return this.msu;
            }
            set {
                this.msu = value;
            }
        }
        private float msv;
        /// <summary>
        /// 沪港通沪股通今日流入金额
        /// </summary>
        public float fSHHKFlowInto {
            get {
                return this.msv;
            }
            set {
                this.msv = value;
            }
        }
        private float msw;
        /// <summary>
        /// 沪港通沪股通额度余额
        /// </summary>
        public float fSHHKQuota {
            get {
                return this.msw;
            }
            set {
                this.msw = value;
            }
        }
        private float msx;
        /// <summary>
        /// 沪港通港股通今日流入金额
        /// </summary>
        public float fHKSHFlowInto {
            get {
                return this.msx;
            }
            set {
                this.msx = value;
            }
        }
        private float msy;
        /// <summary>
        /// 沪港通港股通额度余额
        /// </summary>
        public float fHKSHQuota {
            get {
                return this.msy;
            }
            set {
                this.msy = value;
            }
        }
        private float msz;
        /// <summary>
        /// 深港通深股通今日流入金额
        /// </summary>
        public float fSZ2HKFlowInto {
            get {
                return this.msz;
            }
            set {
                this.msz = value;
            }
        }
        private float mta;
        /// <summary>
        /// 深港通深股通额度余额
        /// </summary>
        public float fSZ2HKCurQuota {
            get {
                return this.mta;
            }
            set {
                this.mta = value;
            }
        }
        private float mtb;
        /// <summary>
        /// 深港通沪市资金余额
        /// </summary>
        public float fSZ2HKCurBalance {
            get {
                return this.mtb;
            }
            set {
                this.mtb = value;
            }
        }
        private float mtc;
        /// <summary>
        /// 深港通港股通今日流入金额
        /// </summary>
        public float fHK2SZFlowInto {
            get {
                return this.mtc;
            }
            set {
                this.mtc = value;
            }
        }
        private float mtd;
        /// <summary>
        /// 深港通港股通额度余额
        /// </summary>
        public float fHK2SZCurQuota {
            get {
                return this.mtd;
            }
            set {
                this.mtd = value;
            }
        }
        private float mte;
        /// <summary>
        /// 深港通深市资金余额
        /// </summary>
        public float fHK2SZCurBalance {
            get {
                return this.mte;
            }
            set {
                this.mte = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags run from 0 to 11 in declaration order: iTime first, then the eleven float
            // figures.
            _os.Write(this.iTime, 0);
            _os.Write(this.fRmbHkExchangeRate, 1);
            _os.Write(this.fSHHKFlowInto, 2);
            _os.Write(this.fSHHKQuota, 3);
            _os.Write(this.fHKSHFlowInto, 4);
            _os.Write(this.fHKSHQuota, 5);
            _os.Write(this.fSZ2HKFlowInto, 6);
            _os.Write(this.fSZ2HKCurQuota, 7);
            _os.Write(this.fSZ2HKCurBalance, 8);
            _os.Write(this.fHK2SZFlowInto, 9);
            _os.Write(this.fHK2SZCurQuota, 10);
            _os.Write(this.fHK2SZCurBalance, 11);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.iTime = _is.Read(this.iTime, 0, false);
            // Each float read is cast explicitly to float before it is stored, with the same tag
            // that WriteTo used.
            this.fRmbHkExchangeRate = (float)_is.Read(this.fRmbHkExchangeRate, 1, false);
            this.fSHHKFlowInto = (float)_is.Read(this.fSHHKFlowInto, 2, false);
            this.fSHHKQuota = (float)_is.Read(this.fSHHKQuota, 3, false);
            this.fHKSHFlowInto = (float)_is.Read(this.fHKSHFlowInto, 4, false);
            this.fHKSHQuota = (float)_is.Read(this.fHKSHQuota, 5, false);
            this.fSZ2HKFlowInto = (float)_is.Read(this.fSZ2HKFlowInto, 6, false);
            this.fSZ2HKCurQuota = (float)_is.Read(this.fSZ2HKCurQuota, 7, false);
            this.fSZ2HKCurBalance = (float)_is.Read(this.fSZ2HKCurBalance, 8, false);
            this.fHK2SZFlowInto = (float)_is.Read(this.fHK2SZFlowInto, 9, false);
            this.fHK2SZCurQuota = (float)_is.Read(this.fHK2SZCurQuota, 10, false);
            this.fHK2SZCurBalance = (float)_is.Read(this.fHK2SZCurBalance, 11, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display walks the fields in tag order, so the time appears first and the rate
            // follows it.
            _ds.Display(this.iTime, @"iTime");
            _ds.Display(this.fRmbHkExchangeRate, @"fRmbHkExchangeRate");
            _ds.Display(this.fSHHKFlowInto, @"fSHHKFlowInto");
            _ds.Display(this.fSHHKQuota, @"fSHHKQuota");
            _ds.Display(this.fHKSHFlowInto, @"fHKSHFlowInto");
            _ds.Display(this.fHKSHQuota, @"fHKSHQuota");
            _ds.Display(this.fSZ2HKFlowInto, @"fSZ2HKFlowInto");
            _ds.Display(this.fSZ2HKCurQuota, @"fSZ2HKCurQuota");
            _ds.Display(this.fSZ2HKCurBalance, @"fSZ2HKCurBalance");
            _ds.Display(this.fHK2SZFlowInto, @"fHK2SZFlowInto");
            _ds.Display(this.fHK2SZCurQuota, @"fHK2SZCurQuota");
            _ds.Display(this.fHK2SZCurBalance, @"fHK2SZCurBalance");
        }
    }


    /// <summary>
    /// 沪股通/深股通/港股通请求包
    /// </summary>
    public sealed class SHZHCapitalFlowTrendReq : ProtocolStruct
    {
        /// <summary>
        /// Both fields start at zero, so an unset request asks for zero items starting from zero.
        /// </summary>
        public SHZHCapitalFlowTrendReq() {
        }
        /// <summary>
        /// Backs iStart. Nothing here checks it against iWantNum or rejects negative values, so
        /// both are sent as given.
        /// </summary>
        private int mtf;
        /// <summary>
        /// 从哪个返回数据
        /// </summary>
        public int iStart {
            get {
                return this.mtf;
            }
            set {
                this.mtf = value;
            }
        }
        private int mtg;
        /// <summary>
        /// 需要返回数据的个数
        /// </summary>
        public int iWantNum {
            get {
                return this.mtg;
            }
            set {
                this.mtg = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // iStart goes on tag 0 and iWantNum on tag 1, matching ReadFrom.
            _os.Write(this.iStart, 0);
            _os.Write(this.iWantNum, 1);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.iStart = _is.Read(this.iStart, 0, false);
            this.iWantNum = _is.Read(this.iWantNum, 1, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iStart, @"iStart");
            _ds.Display(this.iWantNum, @"iWantNum");
        }
    }


    /// <summary>
    /// 沪股通/深股通/港股通返回包
    /// </summary>
    public sealed class SHZHCapitalFlowTrendRsp : ProtocolStruct
    {
        /// <summary>
        /// vTrendInfo starts null and stays so until it is assigned or decoded.
        /// </summary>
        public SHZHCapitalFlowTrendRsp() {
        }
        private List<SHZHCapitalFlowTrendInfo> mth;
        /// <summary>
        /// 对应的返回结构
        /// </summary>
        public List<SHZHCapitalFlowTrendInfo> vTrendInfo {
            get {
                return this.mth;
            }
            set {
                this.mth = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The cast to ICollection selects the collection overload of Write. The list is the
            // reply's only field, on tag 0.
            _os.Write<SHZHCapitalFlowTrendInfo>((ICollection<SHZHCapitalFlowTrendInfo>)this.vTrendInfo, 0);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            // The current list, possibly null, is passed with tag 0, and the returned list
            // replaces it.
            this.vTrendInfo = _is.Read<SHZHCapitalFlowTrendInfo>(this.vTrendInfo, 0, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<SHZHCapitalFlowTrendInfo>(this.vTrendInfo, @"vTrendInfo");
        }
    }

    /// <summary>
    /// Holds a single string constant and no state.
    /// </summary>
    public class SINGLEBYTEPROPERTY_CONST
    {
        /// <summary>
        /// Because this is a const, its value is compiled into every place that references it.
        /// Changing it takes effect only where those callers are rebuilt.
        /// </summary>
        public const string SINGLEBYTEPROPERTY = "SINGLEBYTE";
    }

    /// <summary>
    /// Four-field record with a code and a name as strings and two float figures, encoded on tags 0
    /// to 3 like the other records.
    /// </summary>
    public sealed class SKLStatisticsInfo : ProtocolStruct
    {
        public SKLStatisticsInfo() {
        }
        /// <summary>
        /// Backs sDtSecCode. It starts empty, as sSecName does.
        /// </summary>
        private string mti = string.Empty;
        public string sDtSecCode {
            get {
                return this.mti;
            }
            set {
                this.mti = value;
            }
        }
        private string mtj = string.Empty;
        public string sSecName {
            get {
                return this.mtj;
            }
            set {
                this.mtj = value;
            }
        }
        /// <summary>
        /// fUpDownPct and fUpDownRate are separate floats, and neither is computed from the other
        /// in this class.
        /// </summary>
        private float mtk;
        public float fUpDownPct {
            get {
                return this.mtk;
            }
            set {
                this.mtk = value;
            }
        }
        private float mtl;
        public float fUpDownRate {
            get {
                return this.mtl;
            }
            set {
                this.mtl = value;
            }
        }
        /// <summary>
        /// 序列化打包
        /// </summary>
        /// <param name="es">写入缓冲区</param>
        public override void WriteTo (ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDtSecCode, 0);
            _os.Write(this.sSecName, 1);
            _os.Write(this.fUpDownPct, 2);
            _os.Write(this.fUpDownRate, 3);
        }
        /// <summary>
        /// 序列化解包
        /// </summary>
        /// <param name="is">读取缓冲区</param>
        public override void ReadFrom (ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.sSecName = _is.Read(this.sSecName, 1, false);
            // Both float reads are cast back to float before storing, and their tags 2 and 3 match
            // WriteTo.
            this.fUpDownPct = (float)_is.Read(this.fUpDownPct, 2, false);
            this.fUpDownRate = (float)_is.Read(this.fUpDownRate, 3, false);
        }
        /// <summary>
        /// 协议显示
        /// </summary>
        /// <param name="_os">输出缓冲区</param>
        /// <param name="_level">显示级别</param>
        public override void Display (StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // Display prints the four fields in tag order under their literal names.
            _ds.Display(this.sDtSecCode, @"sDtSecCode");
            _ds.Display(this.sSecName, @"sSecName");
            _ds.Display(this.fUpDownPct, @"fUpDownPct");
            _ds.Display(this.fUpDownRate, @"fUpDownRate");
        }
    }
}
