/*
 * Keeps one shared cache of string callbacks, each registered with a recipient; DoClose passes an
 * empty string to them through the cache's BeginInvoke.
 */
using System;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
	public class CefHandlerManager : LazySingleton<CefHandlerManager>
	{
		private WeakEventCache<string> handler = new WeakEventCache<string>();

		public void Register(Action<string> action, object recipient)
		{
			handler.Register(action, recipient);
		}

		public void UnRegister(Action<string> action, object recipient)
		{
			handler.UnRegister(action, recipient);
		}

		public void DoClose()
		{
			handler.BeginInvoke(string.Empty);
		}
	}
}
