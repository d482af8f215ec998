using System.Linq;
using Unity;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 全局IoC容器（Unity）：按类型与名称取、查、注销实例
    /// </summary>
    public static class ContainerContext
    {
        private static readonly IUnityContainer Container = new UnityContainer();

        /// <summary>
        /// 以类型 T、名称 name（null 为默认）注册实例
        /// </summary>
        public static void RegisterInstance<T>(T instance, string name = null)
        {
            Container.RegisterInstance<T>(name, instance);
        }

        /// <summary>
        /// 取类型 T、名称 name 的实例；name 为 null 时取默认注册
        /// </summary>
        public static T Get<T>(string name)
        {
            return Container.Resolve<T>(name);
        }

        public static bool IsRegistered<T>(string name)
        {
            return Container.IsRegistered<T>(name);
        }

        /// <summary>
        /// 注销以 name 注册的实例 instance；找到并注销时返回 true
        /// </summary>
        public static bool UnRegisterInstance<T>(T instance, string name)
        {
            var registration = Container.Registrations.FirstOrDefault(r => r.RegisteredType == typeof(T) && r.Name == name);
            if (registration == null || !Equals(registration.LifetimeManager.GetValue(), instance))
            {
                return false;
            }
            // Unity 5 keeps the registration itself; dropping its value releases the instance.
            registration.LifetimeManager.RemoveValue();
            return true;
        }
    }
}
