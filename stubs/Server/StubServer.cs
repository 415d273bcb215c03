// Stand-in for the servers the game names (coupon API, video download, game-hud events, push
// backend): one plain HTTP server on 127.0.0.1 that the game reaches as its HTTP proxy.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace SpaceKitty.Server
{
    /// <summary>
    /// Answers each request by its path, whatever host it names, so an absolute URL sent to a
    /// proxy and a plain path sent to the server itself reach the same handler. An https URL
    /// comes through the proxy as CONNECT: the server answers it with TLS under a certificate for
    /// the host asked, signed by an authority that it makes at start (AuthorityPem).
    /// </summary>
    public class StubServer : IDisposable
    {
        // The password and salt that CouponScreen passes to AES_Decrypt.
        private const string CouponPassword = "COUPON_PASSWORD_PLACEHOLDER";
        private const string CouponSalt = "COUPON_SALT_PLACEHOLDER";

        private readonly IDictionary<string, int> _coupons;
        private readonly string _videoFolder;
        private readonly TextWriter _log;
        private readonly TcpListener _listener;
        private readonly X509Certificate2 _authority;

        /// <param name="coupons">The codes the coupon API knows and the coins each gives.</param>
        /// <param name="port">0 takes any free port (see Port).</param>
        /// <param name="videoFolder">Where /video/NAME is read from.</param>
        /// <param name="log">Gets a line for each request; the console if null.</param>
        public StubServer(IDictionary<string, int> coupons, int port = 0, string videoFolder = null, TextWriter log = null)
        {
            _coupons = coupons;
            _videoFolder = videoFolder ?? Path.Combine(AppContext.BaseDirectory, "video");
            _log = TextWriter.Synchronized(log ?? Console.Out);
            _listener = new TcpListener(IPAddress.Loopback, port);

            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=SpaceKitty stand-in server", key, HashAlgorithmName.SHA256);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign, true));
            _authority = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The authority's certificate: a client trusts the https answers once it trusts this
        /// (for .NET on Linux: a file named by SSL_CERT_FILE).
        /// </summary>
        public string AuthorityPem
        {
            get { return _authority.ExportCertificatePem(); }
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = await _listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return; // stopped
                    }
                    _ = Task.Run(() => Serve(client));
                }
            });
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private async Task Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    var request = ReadRequest(stream);
                    if (request == null)
                    {
                        return;
                    }
                    if (request.Method != "CONNECT")
                    {
                        Answer(stream, request);
                        return;
                    }
                    Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n", new byte[0]);
                    using (var tls = new SslStream(stream))
                    {
                        await tls.AuthenticateAsServerAsync(CertificateFor(request.Target.Split(':')[0]));
                        request = ReadRequest(tls);
                        if (request != null)
                        {
                            Answer(tls, request);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _log.WriteLine("error: " + e.Message);
            }
        }

        private void Answer(Stream stream, Request request)
        {
            var path = request.Url.AbsolutePath;
            var query = HttpUtility.ParseQueryString(request.Url.Query);
            var body = Encoding.UTF8.GetString(request.Body);
            if (path == "/api/Coupon")
            {
                var code = query["key"] ?? "";
                int coins;
                if (_coupons.TryGetValue(code, out coins))
                {
                    _log.WriteLine("coupon " + code + " from device " + query["deviceId"] + ": " + coins + " coins");
                    var data = Convert.ToBase64String(Encrypt(code + ":" + coins));
                    Reply(stream, 200, "application/json", "{\"data\":\"" + data + "\",\"success\":true}");
                }
                else
                {
                    _log.WriteLine("coupon " + code + " from device " + query["deviceId"] + ": unknown");
                    Reply(stream, 200, "application/json", "{\"data\":null,\"success\":false}");
                }
            }
            else if (path.StartsWith("/video/"))
            {
                var file = Path.Combine(_videoFolder, Path.GetFileName(path));
                if (File.Exists(file))
                {
                    var video = File.ReadAllBytes(file);
                    _log.WriteLine("video " + Path.GetFileName(path) + ": " + video.Length + " bytes");
                    Write(stream, Head(200, "video/mp4", video.Length), video);
                }
                else
                {
                    _log.WriteLine("video " + Path.GetFileName(path) + ": not found");
                    Reply(stream, 404, "text/plain", "not found");
                }
            }
            else if (path == "/api/v2/events" && request.Method == "POST")
            {
                _log.WriteLine("event: " + body);
                Reply(stream, 200, "text/plain", "");
            }
            else if (path == "/tables/googlepushtable" && request.Method == "POST")
            {
                // The game sends indented JSON: one line for the log.
                _log.WriteLine("push registration (application key " + request.Headers["X-ZUMO-APPLICATION"] + "): " +
                               string.Join(" ", body.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)));
                Reply(stream, 201, "application/json", body);
            }
            else
            {
                _log.WriteLine("not served: " + request.Method + " " + request.Url);
                Reply(stream, 404, "text/plain", "not found");
            }
        }

        /// <summary>
        /// The reverse of CouponScreen.AES_Decrypt: AES-256-CBC with PKCS7 padding over UTF-16
        /// text, key from PBKDF2 (HMAC-SHA1, 1000 rounds) of the password and the UTF-16 salt, and
        /// the IV the first 16 bytes of that same stream, since AES_Decrypt resets the generator.
        /// </summary>
        private static byte[] Encrypt(string text)
        {
            var key = Rfc2898DeriveBytes.Pbkdf2(CouponPassword, Encoding.Unicode.GetBytes(CouponSalt), 1000, HashAlgorithmName.SHA1, 32);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                return aes.EncryptCbc(Encoding.Unicode.GetBytes(text), key.AsSpan(0, 16));
            }
        }

        private X509Certificate2 CertificateFor(string host)
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=" + host, key, HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName(host);
            request.CertificateExtensions.Add(names.Build());
            using (var certificate = request.Create(_authority, DateTimeOffset.UtcNow.AddDays(-1), _authority.NotAfter, RandomNumberGenerator.GetBytes(8)))
            {
                return certificate.CopyWithPrivateKey(key);
            }
        }

        private class Request
        {
            public string Method;
            public string Target;
            public Uri Url;
            public NameValueCollection Headers = new NameValueCollection(StringComparer.OrdinalIgnoreCase);
            public byte[] Body = new byte[0];
        }

        /// <summary>
        /// Reads one HTTP/1.1 request: its line, its headers and a body of Content-Length bytes.
        /// </summary>
        private static Request ReadRequest(Stream stream)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                var b = stream.ReadByte();
                if (b < 0)
                {
                    return null;
                }
                head.Append((char)b);
            }
            var lines = head.ToString().Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
            var words = lines[0].Split(' ');
            var request = new Request { Method = words[0], Target = words[1] };
            for (var i = 1; i < lines.Length; i++)
            {
                var colon = lines[i].IndexOf(':');
                request.Headers[lines[i].Substring(0, colon)] = lines[i].Substring(colon + 1).Trim();
            }
            if (request.Method == "CONNECT")
            {
                return request;
            }
            request.Url = request.Target.StartsWith("/") ? new Uri("http://" + request.Headers["Host"] + request.Target) : new Uri(request.Target);
            if (request.Headers["Expect"] == "100-continue")
            {
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n", new byte[0]);
            }
            var length = Convert.ToInt32(request.Headers["Content-Length"] ?? "0");
            request.Body = new byte[length];
            stream.ReadExactly(request.Body, 0, length);
            return request;
        }

        private static void Reply(Stream stream, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            Write(stream, Head(status, contentType, bytes.Length), bytes);
        }

        private static string Head(int status, string contentType, int length)
        {
            var reason = status == 200 ? "OK" : status == 201 ? "Created" : "Not Found";
            return "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + length + "\r\nConnection: close\r\n\r\n";
        }

        private static void Write(Stream stream, string head, byte[] body)
        {
            var bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
