/*
 * Runs the registered inspection packs one after another in the order they were added, writes
 * every problem they yield to the log as a warning, and returns the total count; Instance is the
 * shared inspector that packs are added to before Inspect runs.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Utility.ProcessDependencyInspector
{
    /// <summary>
    /// 启动依赖检查：按注册顺序运行各检查组，发现的问题写入日志
    /// </summary>
    public class DependencyInspector
    {
        private readonly List<IDependencyInspection> packs = new List<IDependencyInspection>();

        public static DependencyInspector Instance { get; } = new DependencyInspector();

        public void AddInspectionPack(IDependencyInspection pack)
        {
            // Null packs are ignored, and adding the same pack twice makes it run twice.
            if (pack != null)
                packs.Add(pack);
        }

        /// <summary>
        /// 运行全部检查，返回问题数
        /// </summary>
        public int Inspect()
        {
            int count = 0;
            foreach (IDependencyInspection pack in packs)
            {
                // An exception from one pack ends the loop, so the packs after it do not run.
                foreach (string problem in pack.Inspect())
                {
                    LoggerHelper.Logger.Warn(problem);
                    count++;
                }
            }
            return count;
        }
    }
}
