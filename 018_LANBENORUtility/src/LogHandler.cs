/*
 * Implements a Unity interception call handler that writes a method's name and each argument's
 * name and value to the console, passes the call down the pipeline, and reports any exception
 * carried in the result before returning that result unchanged. LogHandlerAttribute creates the
 * handler for the members it marks and copies its Order, which sets where the handler sits in the
 * pipeline.
 */
using System;
using Unity.Interception.PolicyInjection.Policies;
using Unity.Interception.PolicyInjection.Pipeline;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 日志处理器
    /// </summary>
    public class LogHandler : ICallHandler
    {
        /// <summary>
        /// 获取或设置指定的序号
        /// </summary>
        /// <value>The order.</value>
        public int Order { get; set; }

        /// <summary>
        /// 使用当期调用处理器处理并返回结果
        /// </summary>
        /// <param name="input">传递到目标的输入</param>
        /// <param name="getNext">通过回调获取管道中下一个代理处理器的集合。</param>
        /// <returns>从目标返回返回数据的 <see cref="T:Microsoft.Practices.Unity.InterceptionExtension.IMethodReturn"/> 或者错误的 <see cref="T:Microsoft.Practices.Unity.InterceptionExtension.IMethodReturn"/>.</returns>
        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            Console.WriteLine("执行方法{0}前", input.MethodBase.Name);
            Console.WriteLine("输入");
            for (int i = 0; i < input.Arguments.Count; i++)
            {
                Console.WriteLine("参数名：{0}，参数值：{1}", input.Arguments.ParameterName(i), input.Arguments[i]);
            }

            Console.WriteLine("开始执行");

            // Invokes the next handler or the target itself; without this call the target method
            // would not run.
            var msg = getNext()(input, getNext);

            // A target exception comes back inside the result instead of being thrown, so it is
            // logged here and still returned up the pipeline.
            if (msg.Exception != null)
            {
                Console.WriteLine(string.Format("执行方法{0}异常{1}，时间{2}", input.MethodBase, msg.Exception.Message, DateTime.Now.ToLongTimeString()));
            }

            Console.WriteLine("执行方法{0}后", input.MethodBase.Name);
            return msg;
        }
    }

    /// <summary>
    /// 日志处理器特性
    /// </summary>
    public class LogHandlerAttribute : HandlerAttribute
    {
        /// <summary>
        /// 创建调用处理器
        /// </summary>
        /// <param name="container">与调用处理器关联的IUnityContainer。</param>
        /// <returns>指定标记的调用处理器。</returns>
        public override ICallHandler CreateHandler(Unity.IUnityContainer container)
        {
            return new LogHandler { Order = Order };

        }
    }
}
