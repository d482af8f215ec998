namespace LANBENOR.Model
{
    /// <summary>
    /// 基础POI大类型定义
    /// </summary>
    public enum POITYPE
    {
        /// <summary>
        /// Top-level POI classes are multiples of 10000; the gaps leave room for subclass codes
        /// between them.
        /// </summary>
        POI_FOOD = 100000, // 美食
        POI_ORG = 120000, // 政府机构 
        POI_SHOPPING = 130000, // 商城 商场 
        POI_SERVICE = 140000, // 生活服务
        POI_ENTM = 160000, // 休闲娱乐
        POI_CULTURE = 170000, // 文化场所 学校
        POI_HEALTH = 200000, // 医院
        POI_HOTEL = 210000, // 酒店住宿 
        POI_TOUR = 220000, // 旅游景点
        POI_PLACE = 260000, // 著名地点
        POI_INFRA = 270000, // 公共设施 交通设施 
        POI_WORK = 280000, // 公司 企业
    }
}
