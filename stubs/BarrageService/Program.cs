// Stand-in of the player's web service: the two barrage endpoints, comments kept in a JSON data file.
namespace BarrageService
{
    using LYPlayer;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Web;

    public class Barrage
    {
        public string Song { get; set; }
        public string Singer { get; set; }
        public int StartTime { get; set; }
        public string Uid { get; set; }
        public string UserName { get; set; }
        public string Content { get; set; }
    }

    internal static class Program
    {
        private static readonly string[] fields = { "song", "singer", "startTime", "uid", "content", "userName" };
        private static List<Barrage> barrages = new List<Barrage>();
        private static string dataFile;

        private static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8650") + "/";
            dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "barrages.json");
            if (File.Exists(dataFile))
            {
                barrages = JsonConvert.DeserializeObject<List<Barrage>>(File.ReadAllText(dataFile));
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix + " (comments in " + dataFile + ")");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                object answer = Handle(context.Request);
                byte[] data = Encoding.UTF8.GetBytes(answer == null ? "" : JsonConvert.SerializeObject(answer));
                context.Response.StatusCode = answer == null ? 404 : 200;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }

        private static object Handle(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path == "/Barrage/GetBarrages")
            {
                int start = request.RawUrl.IndexOf('?');
                NameValueCollection query = HttpUtility.ParseQueryString(start < 0 ? "" : request.RawUrl.Substring(start + 1), Encoding.UTF8);
                string song = (query["song"] ?? "").Trim();
                string singer = (query["singer"] ?? "").Trim();
                return barrages.Where(b => b.Song == song && b.Singer == singer).OrderBy(b => b.StartTime).Select(b => new { b.StartTime, b.Content });
            }
            if (request.HttpMethod == "POST" && path == "/Barrage/SendBarrages")
            {
                Encoding gb2312 = Encoding.GetEncoding("gb2312");
                using (StreamReader reader = new StreamReader(request.InputStream, gb2312))
                {
                    return Send(HttpUtility.ParseQueryString(reader.ReadToEnd(), gb2312));
                }
            }
            return null;
        }

        private static object Send(NameValueCollection form)
        {
            string missing = fields.FirstOrDefault(name => form[name] == null);
            if (missing != null)
            {
                return Answer(1, "缺少参数：" + missing);
            }
            Barrage barrage;
            try
            {
                barrage = new Barrage
                {
                    Song = Decrypt(form["song"]),
                    Singer = Decrypt(form["singer"]),
                    StartTime = int.Parse(form["startTime"]),
                    Uid = Decrypt(form["uid"]),
                    UserName = Decrypt(form["userName"]),
                    Content = Decrypt(form["content"])
                };
            }
            catch (Exception)
            {
                return Answer(3, "参数无效");
            }
            if (barrage.Content.Length == 0)
            {
                return Answer(2, "弹幕内容不能为空");
            }
            barrages.Add(barrage);
            File.WriteAllText(dataFile, JsonConvert.SerializeObject(barrages, Formatting.Indented));
            return Answer(0, "");
        }

        private static string Decrypt(string text)
        {
            return text.Length == 0 ? "" : DESEncrypt.DesDecrypt(text).Trim();
        }

        private static object Answer(int error, string message)
        {
            return new { error, message };
        }
    }
}
