using System.Net.Sockets;

namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// 可用的SocketAsyncEventArgs
    /// </summary>
	public class UsefulSocketAsyncEventArgs : SocketAsyncEventArgs
	{
        /// <summary>
        /// 是否正在使用
        /// </summary>
		private bool _isUsing;

        /// <summary>
        /// 实例化 <see cref="UsefulSocketAsyncEventArgs"/> 类的新实例
        /// </summary>
		public UsefulSocketAsyncEventArgs()
		{
		}

        /// <summary>
        /// 是否正在使用
        /// </summary>
        public bool IsUsing
        {
            set
            {
                _isUsing = value;
            }

            get
            {
                return _isUsing;
            }
        }


	}
}
