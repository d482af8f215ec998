using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 按地址（网址或本地路径）读取图片，得到冻结的 ImageSource
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 同步读取；地址为空或读取失败返回 null
        /// </summary>
        public static ImageSource GetImageSource(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            try
            {
                byte[] data;
                if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && !uri.IsFile)
                {
                    using (var client = new WebClient())
                        data = client.DownloadData(uri);
                }
                else
                {
                    data = File.ReadAllBytes(url);
                }
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(data);
                image.EndInit();
                image.Freeze();
                return image;
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 后台读取，读到后在 dispatcher 线程上回调（失败时不回调）
        /// </summary>
        public static void GetImageSourceAsync(this string url, Action<ImageSource> callback, Dispatcher dispatcher)
        {
            Task.Run(() =>
            {
                var image = GetImageSource(url);
                if (image == null || callback == null) return;
                if (dispatcher != null)
                    dispatcher.BeginInvoke(callback, image);
                else
                    callback(image);
            });
        }
    }
}
