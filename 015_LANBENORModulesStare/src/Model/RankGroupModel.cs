/*
 * Holds a ranking list's display name and its URL parameter; the two-argument constructor fills
 * both, and ToString returns the name so list controls show it.
 */
namespace LANBENOR.Modules.Stare.Model
{
    public class RankGroupModel
    {
        public RankGroupModel() { }
        public RankGroupModel(string key,object value)
        {
            RankGroupName = key;
            RankGroupPath = value;
        }

        /// <summary>
        /// 榜单名称
        /// </summary>
        public string RankGroupName { get; set; }
        /// <summary>
        /// 榜单url参数
        /// </summary>
        public object RankGroupPath { get; set; }

        public override string ToString()
        {
            return RankGroupName;
        }
    }
}
