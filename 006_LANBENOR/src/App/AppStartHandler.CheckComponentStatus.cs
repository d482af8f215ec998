using LANBENOR.Core;
using LANBENOR.Utility;
using LANBENOR.Utility.ComponentInitializer;
using System;

namespace LANBENOR.App
{
    // Kept out of the build (see README): this dead method uses the start-up components of another product.
    public partial class AppStartHandler
    {
        private void CheckComponentStatus()
        {
            // The work is queued to the pool, so the method returns immediately. Errors are logged
            // and never reach the caller.
            ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(() => {
                try
                {
                    if (!LANBENOR.GESysty.Utils.RuntimeInitializer.IsRuntimeAvailble())
                    {
                        if (UpdateHandler.Instance.ExistsStartUpdateProcess())
                        {
                            LoggerHelper.Logger.Warn("存在启动组件，但运行时对象创建失败");
                            var time = TimeModel.Instance.GetCurrentTime();
                            var diff = Common.Utils.QTimeEx.TimeDiff((DateTime)time, DateTime.Now);

                            //如果时间没有问题则继续执行，否则不执行
                            if (diff < QTimeEx.UnitSEC * 50)
                            {
                                //运行启动组件
                                new StartUpdateComponent().Execute();
                            }

                        }
                        else
                        {
                            LoggerHelper.Logger.Warn("不存在启动组件，且运行时对象创建失败");
                            //检测是否在线，如果在线则强制下载runtime并初始化
                            new RuntimeComponent().Execute();

                        }
                    }
                }
                catch (System.Exception ex)
                {
                    LoggerHelper.Logger.Error("启动更新时发生异常");
                    LoggerHelper.Logger.Error(ex);
                }                
            }));
           
        }
    }
}
