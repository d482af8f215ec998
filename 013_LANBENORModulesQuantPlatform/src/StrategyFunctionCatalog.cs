/*
 * Singleton catalog that loads the embedded FunctionFramework.xml once, in its constructor. It
 * exposes the result both as the deserialized tree and as a dictionary keyed by cleaned function
 * name. Each entry passes through AddFunctionToDic, which strips the "（LANBENOR）" tag from name
 * and description before indexing. Load failures are logged, and whatever state was reached is
 * kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LANBENOR.Modules.QuantPlatform;
using LANBENOR.Utility;

internal sealed class StrategyFunctionCatalog : Singleton<StrategyFunctionCatalog>
{
    private StrategyFunctionNodes _functionNodes;
    /// <summary>
    /// Filled only during construction. It stays empty if the resource is absent or loading fails.
    /// </summary>
    private Dictionary<string, StrategyFunctionInfo> _realFunctionNodesDic = new Dictionary<string, StrategyFunctionInfo>();
    public StrategyFunctionCatalog()
    {
        try
        {
            var stream = this.GetFunctionStream();
            if (stream != null && stream.CanRead)
            {
                this.SetFunctionNodes(XmlSerializer<StrategyFunctionNodes>.Read(stream));
                // A null tree or null list skips indexing.
                this.GetFunctionNodes()?.FunctionInfos?.ForEach(this.AddFunctionToDic);
            }
        }
        catch (System.Exception exception)
        {
            LoggerHelper.Logger.Error(exception);
        }
    }

    /// <summary>
    /// 方法树结构
    /// </summary>
    public StrategyFunctionNodes GetFunctionNodes()
    {
        return _functionNodes;
    }

    private void SetFunctionNodes(StrategyFunctionNodes value)
    {
        _functionNodes = value;
    }

    /// <summary>
    /// 方法名称和详细信息字典
    /// </summary>
    public Dictionary<string, StrategyFunctionInfo> GetFunctionInfos()
    {
        return _realFunctionNodesDic;
    }

    private void SetFunctionInfos(Dictionary<string, StrategyFunctionInfo> value)
    {
        _realFunctionNodesDic = value;
    }

    /// <summary>
    /// 通过方法名称获取方法详细信息
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public StrategyFunctionInfo FindFunctionInfo(string name)
    {
        // Scans the tree's list linearly and returns the first match. Returns null when nothing
        // loaded. Names here are already cleaned, because indexing rewrote these same objects.
        return GetFunctionNodes()?.FunctionInfos?.FirstOrDefault(w => w.Name == name);
    }

    private System.IO.Stream GetFunctionStream()
    {
        return Assembly.GetExecutingAssembly().GetResourceStream("LANBENOR.Modules.QuantPlatform.FunctionFramework.xml");
    }

    private void AddFunctionToDic(StrategyFunctionInfo info)
    {
        // Mutates the shared object, so the tree sees the cleaned name too.
        info.Name = info.Name.Replace(@"（LANBENOR）", string.Empty).Trim();
        if (info.Describiton != null)
        {
            info.Describiton = info.Describiton.Replace(@"（LANBENOR）", string.Empty).Trim();
        }
        // A duplicate cleaned name makes Add throw. The constructor logs it, and later functions
        // stay unindexed.
        GetFunctionInfos().Add(info.Name, info); //将所有的函数都添加到字典中
    }
}
