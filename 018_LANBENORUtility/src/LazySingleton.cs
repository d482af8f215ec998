using System;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 单例基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LazySingleton<T> where T : new()
    {
        #region 构造器

        /// <summary>
        /// 构造器
        /// </summary>
        protected LazySingleton()
        {
        }

        #endregion

        /// <summary>
        /// 实例
        /// </summary>
        /// <value>The instance.</value>
        private static readonly Lazy<T> LazyInstance = new Lazy<T>(() => new T());
        /// <summary>
        /// 实例
        /// </summary>
        public static T Instance
        {
            // The first read creates T through its parameterless constructor. Lazy's default mode
            // makes concurrent first reads share one instance.
            get { return LazyInstance.Value; }
        }
    }
}
