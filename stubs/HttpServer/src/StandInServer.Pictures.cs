// Stand-in, not the real service: the pictures the strategy market names (quantmarket.csv's sPicUrl in the
// market stand-in's data): GET of pictures/<file> answers that file from the data folder's pictures/ as a PNG
// (blank placeholders); a picture not there is 404.
using System;
using System.IO;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        private Reply RoutePictures(Request request)
        {
            if (request.Method != "GET" || !request.Path.StartsWith("pictures/", StringComparison.Ordinal) || request.Path.IndexOf("..", StringComparison.Ordinal) >= 0)
                return null;
            var path = Path.Combine(DataFolder, "pictures", request.Path.Substring("pictures/".Length));
            return File.Exists(path) ? new Reply(200, "image/png", File.ReadAllBytes(path)) : null;
        }
    }
}
