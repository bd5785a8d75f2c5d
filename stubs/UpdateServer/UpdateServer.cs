/*
 * Stand-in for the update server, on 127.0.0.1 at a given port, serving a content folder:
 * - its files at the paths the launcher asks for (doubled slashes allowed); a missing file answers
 *   404 and a folder answers with a listing of its names;
 * - a folder whose name ends in .rar is served as a package, packed on each request with the
 *   launcher's own ZipHelper the way its ZIP page packs (sub-folders as ELDANOR_RAR_ packages);
 * - the gateway's calls (APINet5BaseUrl), computed from the same content under upgrade/{type}/:
 *   mainVer.txt gives the full package's version (main * 10000), ver.txt the current version, and
 *   upgrade/{version}/{version}.txt each patch's notes.
 * It is also the licence server, and so it never hands out a licence: there is no License.txt and
 * GetFormUseInfo leaves License empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using ELDANOR.IR.Startup.Helpers;
using ELDANOR.IR.Startup.Models;

namespace UpdateServer
{
    public class Server
    {
        private readonly string root;
        private readonly HttpListener listener = new HttpListener();

        public Server(string root, int port)
        {
            this.root = root;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public void Run()
        {
            listener.Start();
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var path = string.Join("/", context.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            path = Uri.UnescapeDataString(path);
            var query = context.Request.QueryString;
            byte[] body;
            if (path == APINet5BaseUrl.GetFormUseInfo.TrimStart('/'))
            {
                body = Json(UseInfo(query["type"]));
            }
            else if (path == APINet5BaseUrl.GetFormVersInfo.TrimStart('/'))
            {
                body = Json(Records(query["type"], int.Parse(query["mainVersion"]) * 10000 + int.Parse(query["subVersion"])));
            }
            else if (path == APINet5BaseUrl.DownloadVer.TrimStart('/'))
            {
                body = Content(query["filePath"]);
            }
            else
            {
                body = Content(path);
            }
            Console.WriteLine($"{context.Request.Url} {(body == null ? 404 : 200)}");
            if (body == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private byte[] Content(string path)
        {
            var full = Path.Combine(root, path ?? "");
            if (Directory.Exists(full) && full.EndsWith(".rar"))
            {
                return Pack(full);
            }
            if (Directory.Exists(full))
            {
                var names = Directory.GetFileSystemEntries(full).Select(Path.GetFileName);
                return Encoding.UTF8.GetBytes(string.Join("\n", names) + "\n");
            }
            return File.Exists(full) ? File.ReadAllBytes(full) : null;
        }

        private static byte[] Pack(string folder)
        {
            var work = Path.Combine(Path.GetTempPath(), "pack-" + Guid.NewGuid().ToString("N"));
            UpdateHelper.CopyDirectory(folder, work);
            ZipHelper.SearchDirectory(work + "/", out ArrayList nested);
            ZipHelper.Compress(work + "/", work + ".rar");
            var bytes = File.ReadAllBytes(work + ".rar");
            Directory.Delete(work, true);
            File.Delete(work + ".rar");
            return bytes;
        }

        private string Read(string type, string name)
        {
            var file = Path.Combine(root, "upgrade", type ?? "", name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }

        private EFurMsgEntity UseInfo(string type)
        {
            var current = Read(type, "ver.txt");
            if (current == null)
            {
                return new EFurMsgEntity { Code = "201", Message = "No version" };
            }
            int version = int.Parse(current);
            return new EFurMsgEntity
            {
                Code = "200",
                Success = true,
                Data = new UpgradeUseEntity { CurVersion = version, MainVersion = version / 10000, ChildVersion = version % 10000, LastVersion = version },
            };
        }

        private EFurMsgEntity Records(string type, int from)
        {
            var current = Read(type, "ver.txt");
            var main = Read(type, "mainVer.txt");
            if (current == null || main == null)
            {
                return new EFurMsgEntity { Code = "201", Message = "No version" };
            }
            var records = new List<UpgradeRecordEntity>();
            for (int version = Math.Max(from, int.Parse(main) * 10000); version <= int.Parse(current); version++)
            {
                var record = new UpgradeRecordEntity { Version = version.ToString(), MainVersion = (version / 10000).ToString(), SubVersion = (version % 10000).ToString("0000") };
                if (version % 10000 == 0)
                {
                    record.APPFilePath = $"upgrade/{type}/setup/app.rar";
                }
                else
                {
                    record.UpgradFilePath = $"upgrade/{type}/upgrade/{version}/upgrade.rar";
                    record.Description = Read(type, $"upgrade/{version}/{version}.txt");
                }
                records.Add(record);
            }
            return new EFurMsgEntity { Code = "200", Success = true, Data = records };
        }

        private static byte[] Json(object value)
        {
            return Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(value));
        }
    }
}
