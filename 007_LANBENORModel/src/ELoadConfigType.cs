/*
 * Configuration kinds to load, numbered 1 to 6, including pinyin, parameter, help info and help
 * icon data.
 */
namespace LANBENOR.Model
{
    /**  
    Class Name:ELoadConfigType   
    Class Description: 加载配置文件类型 
    */
    public enum ELoadConfigType
    {
        LOAD_PINYIN = 1,
        LOAD_BAIJIAXING = 2,
        LOAD_DUOYINZI = 3,
        LOAD_PARAMETER = 4,
        LOAD_HELPINFO = 5,
        LOAD_HELPICON = 6,
    }
}
