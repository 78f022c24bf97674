// Stand-in for the certificate authority's web service that the certificate management tool talks
// to (certificate download with reference number + PIN, receipts, renewal 継続利用申込 with a mailed
// authentication code, revocation 失効申請, version check, document pages). It is a small test
// server, not the real service: one HttpListener on http://localhost:50080/, a test root CA, state in
// the untracked folder stubs/CaServer/state/ (CA key and certificate, state.json, server-side
// download files, receipts, applications, and mail/<userid>.txt standing in for the mail server).
// Seed data: applicants.json beside this file (JSON with // comments, which this program allows).
//
// Start:  dotnet run --no-build -- [--version 1.0.0.0] [--port 50080] [--state DIR]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace CaServer
{
    internal sealed class Reply
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body = Array.Empty<byte>();
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
        public string Log;
    }

    internal static class Program
    {
        private const string TextPlain = "text/plain;charset=Shift_JIS";
        private const string OctetStream = "application/octet-stream";
        private const string Pkcs12 = "application/x-pkcs12";
        private const string TextXml = "text/xml";
        private static readonly TimeSpan ObtainTokenLifetime = TimeSpan.FromMinutes(30);
        private static readonly TimeSpan AuthCodeLifetime = TimeSpan.FromMinutes(60);
        private const int MaxAuthCodeFailures = 5;

        private static Encoding sjis;
        private static string version = "1.0.0.0";
        private static string stateDir;
        private static Seed seed;
        private static ServiceState state;
        private static CertificateAuthority ca;

        private static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            sjis = Encoding.GetEncoding("shift_jis");

            var port = 50080;
            var projectDir = FindProjectDir();
            stateDir = Path.Combine(projectDir, "state");
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--version" && i + 1 < args.Length) version = args[++i];
                else if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--state" && i + 1 < args.Length) stateDir = Path.GetFullPath(args[++i]);
                else if (int.TryParse(args[i], out var p)) port = p;
                else
                {
                    Console.Error.WriteLine("usage: CaServer [--version X] [--port N] [--state DIR]");
                    return 2;
                }
            }

            foreach (var dir in new[] { "", "downloads", "receipts", "renewals", "revocations", "mail" })
            {
                Directory.CreateDirectory(Path.Combine(stateDir, dir));
            }
            seed = Seed.Load(Path.Combine(projectDir, "applicants.json"));
            state = ServiceState.Load(Path.Combine(stateDir, "state.json"));
            state.Save();
            ca = new CertificateAuthority(stateDir);

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Console.WriteLine($"CaServer stand-in: http://localhost:{port}/ version {version}, state {stateDir}, " +
                              $"{seed.Applicants.Count} applicants, root CA \"{ca.RootCert.SubjectDN}\"");
            Console.CancelKeyPress += (s, e) => listener.Stop();

            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                Serve(context);
            }
            return 0;
        }

        private static string FindProjectDir()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "CaServer.csproj"))) return dir.FullName;
            }
            return Directory.GetCurrentDirectory();
        }

        /// <summary>One request at a time, so the state needs no locking.</summary>
        private static void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            Dictionary<string, string> form = new Dictionary<string, string>();
            Reply reply;
            try
            {
                if (request.HttpMethod == "POST")
                {
                    using (var reader = new StreamReader(request.InputStream, Encoding.Latin1))
                    {
                        form = ParseForm(reader.ReadToEnd());
                    }
                }
                reply = Route(request.HttpMethod, path, form);
            }
            catch (Exception ex)
            {
                reply = Text(false, "サーバーで処理できませんでした。しばらくしてからやり直してください。");
                reply.Log = "error " + ex.GetType().Name + " " + ex.Message;
            }

            try
            {
                var response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                foreach (var header in reply.Headers) response.AddHeader(header.Key, header.Value);
                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                reply.Log += " (write failed: " + ex.Message + ")";
            }

            var args = string.Join(" ", form.Select(kv => kv.Key + "=" + Shorten(kv.Value)));
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {request.HttpMethod} {path} {args}{(args.Length > 0 ? " " : "")}-> " +
                              $"{reply.Status} {reply.ContentType} {reply.Body.Length}B {reply.Log}".TrimEnd());
        }

        private static Reply Route(string method, string path, Dictionary<string, string> form)
        {
            switch (path.ToLowerInvariant())
            {
                case "/renrevolatestversion":
                    return new Reply { ContentType = "text/plain", Body = Encoding.ASCII.GetBytes(version), Log = version };
                case "/helppage":
                    return Html("ヘルプ", "<p>電子証明書管理ツールの使い方（サーバーの代役が出すページです）。</p>" +
                        "<ul><li>証明書取得：照会番号とPINコードで電子証明書を取得します。</li>" +
                        "<li>継続利用申込：メールで届く認証コードで本人確認し、継続利用を申し込みます。</li>" +
                        "<li>失効申請：電子証明書の失効を申請します。</li></ul>");
                case "/cp":
                    return Html("証明書ポリシー（CP）", "<p>この認証局（テスト用の代役）の証明書ポリシーです。発行する電子証明書は試験用で、他のどこでも信頼されません。</p>");
                case "/cps":
                    return Html("認証運用規定（CPS）", "<p>この認証局（テスト用の代役）の認証運用規定です。鍵と証明書はこのマシンの state フォルダに置かれます。</p>");
                case "/privacypolicy":
                    return Html("個人情報の取扱い", "<p>申込で受け取った個人情報は、このテスト用サーバーの state フォルダにのみ記録されます。</p>");
                case "/repository":
                    return Html("リポジトリ", "<p>この認証局（テスト用の代役）のリポジトリです。ルート証明書は state/ca-cert.pem にあります。</p>");
                case "/updateversiondata":
                    return Html("最新版のご案内", $"<p>電子証明書管理ツールの最新バージョンは {WebUtility.HtmlEncode(version)} です。</p>");
                case "/renewcontractagreement":
                    return new Reply { ContentType = "application/pdf", Body = ContractPdf(), Log = "contract document" };
            }

            if (method != "POST")
            {
                var refused = Text(false, "この要求は受け付けられません。");
                refused.Status = IsPostEndpoint(path) ? 405 : 404;
                return refused;
            }

            switch (path.ToLowerInvariant())
            {
                case "/referauthentication": return ReferAuthentication(form);
                case "/certificatedownload": return CertificateDownload(form);
                case "/deletedownloadfile": return DeleteDownloadFile(form);
                case "/sendreipt": return SendReceipt(form);
                case "/renewprovisionalapply": return RenewProvisionalApply(form);
                case "/renewauthentication": return RenewAuthentication(form);
                case "/renewformalapply": return RenewFormalApply(form);
                case "/revocationcheckapplied": return RevocationCheckApplied(form);
                case "/revocationapply": return RevocationApply(form);
            }
            var reply = Text(false, "この要求は受け付けられません。");
            reply.Status = 404;
            return reply;
        }

        private static bool IsPostEndpoint(string path)
        {
            var known = new[] { "/referauthentication", "/certificatedownload", "/deletedownloadfile", "/sendreipt",
                "/renewprovisionalapply", "/renewauthentication", "/renewformalapply", "/revocationcheckapplied", "/revocationapply" };
            return known.Contains(path.ToLowerInvariant());
        }

        #region obtain (証明書取得)

        private static Reply ReferAuthentication(Dictionary<string, string> form)
        {
            var referNo = Get(form, "referno");
            var pinHash = Get(form, "pinhash");
            if (referNo.Length == 0 || pinHash.Length == 0)
            {
                return Text(false, "照会番号とPINコードを入力してください。");
            }
            var applicant = seed.Applicants.FirstOrDefault(a => a.ReferNo == referNo);
            if (applicant == null || !SameText(PinHash(applicant.Pin), pinHash))
            {
                return Text(false, "照会番号またはPINコードが正しくありません。", "refused " + referNo);
            }

            var token = NewToken();
            state.ObtainTokens.Add(new ObtainToken { Token = token, ReferNo = referNo, CreatedAt = DateTime.Now });
            state.Save();
            var reply = new Reply { ContentType = OctetStream, Body = Encoding.ASCII.GetBytes(token), Log = "token for " + applicant.UserId };
            reply.Headers["Content-Disposition"] = "attachment; filename*=" + applicant.UserId + ".p12";
            return reply;
        }

        private static Reply CertificateDownload(Dictionary<string, string> form)
        {
            var referNo = Get(form, "referno");
            var entry = FindObtainToken(referNo, Get(form, "token"), out var error);
            if (entry == null) return Text(false, error);
            if (entry.DownloadedAt != null)
            {
                return Text(false, "この受付は既に使用されています。照会番号とPINコードの入力からやり直してください。", "token reused");
            }
            var applicant = seed.Applicants.First(a => a.ReferNo == referNo);

            var p12 = ca.Issue(applicant, seed.CertificationNumberLabel, seed.ValidityYears, out var cert);
            var serial = CertificateAuthority.SerialOf(cert);
            var file = Path.Combine(stateDir, "downloads", $"{referNo}-{serial}.p12");
            File.WriteAllBytes(file, p12);
            state.Certificates.Add(new IssuedCertificate
            {
                Serial = serial,
                UserId = applicant.UserId,
                ReferNo = referNo,
                NotBefore = cert.NotBefore,
                NotAfter = cert.NotAfter,
                IssuedAt = DateTime.Now,
            });
            entry.DownloadedAt = DateTime.Now;
            entry.Serial = serial;
            entry.DownloadFile = file;
            state.Save();
            return new Reply { ContentType = Pkcs12, Body = p12, Log = $"issued {serial} to {applicant.UserId}" };
        }

        private static Reply DeleteDownloadFile(Dictionary<string, string> form)
        {
            var entry = FindObtainToken(Get(form, "referno"), Get(form, "token"), out var error);
            if (entry == null) return Text(false, error);
            if (entry.DownloadedAt == null)
            {
                return Text(false, "削除する電子証明書ファイルがありません。", "nothing downloaded");
            }
            if (entry.DeletedAt != null)
            {
                return Text(false, "サーバー上の電子証明書ファイルは既に削除されています。", "token reused");
            }
            if (entry.DownloadFile != null && File.Exists(entry.DownloadFile)) File.Delete(entry.DownloadFile);
            entry.DeletedAt = DateTime.Now;
            state.Save();
            return Text(true, "サーバー上の電子証明書ファイルを削除しました。", "deleted " + entry.Serial);
        }

        /// <summary>The token must exist, belong to that reference number and be young enough.</summary>
        private static ObtainToken FindObtainToken(string referNo, string token, out string error)
        {
            error = null;
            var entry = token.Length == 0 ? null : state.ObtainTokens.FirstOrDefault(t => t.Token == token);
            if (entry == null || entry.ReferNo != referNo)
            {
                error = "受付情報が正しくありません。照会番号とPINコードの入力からやり直してください。";
                return null;
            }
            if (entry.DownloadedAt == null && DateTime.Now - entry.CreatedAt > ObtainTokenLifetime)
            {
                error = "受付の有効期限が切れました。照会番号とPINコードの入力からやり直してください。";
                return null;
            }
            return entry;
        }

        private static Reply SendReceipt(Dictionary<string, string> form)
        {
            var message = VerifySigned(Get(form, "sendFile"), null, true, out var error);
            if (message == null) return Text(false, error);

            var receipt = sjis.GetString(message.Content);
            if (!receipt.Contains("受領書") || !Regex.IsMatch(receipt, "ユーザーID\\s*：\\s*" + Regex.Escape(message.UserId) + "\\s"))
            {
                return Text(false, "受領書の内容が電子証明書の記載事項と一致しません。", "receipt text mismatch");
            }
            if (state.Receipts.Any(r => r.Serial == message.Serial))
            {
                // What the tool reads as "the receipt was already sent".
                return new Reply { ContentType = Pkcs12, Log = $"receipt for {message.Serial} already recorded" };
            }

            var file = Path.Combine(stateDir, "receipts", $"{message.UserId}-{message.Serial}.txt");
            File.WriteAllText(file, receipt, new UTF8Encoding(false));
            state.Receipts.Add(new Receipt { Serial = message.Serial, UserId = message.UserId, ReceivedAt = DateTime.Now, File = file });
            state.Save();
            return Text(true, "受領書を受け付けました。", $"receipt from {message.UserId} ({message.Serial})");
        }

        #endregion

        #region renew (継続利用申込)

        private static Reply RenewProvisionalApply(Dictionary<string, string> form)
        {
            var userId = Get(form, "userid");
            var message = VerifySigned(Get(form, "email"), userId, true, out var error);
            if (message == null) return Text(false, error);
            var applicant = seed.Applicants.FirstOrDefault(a => a.UserId == userId);
            if (applicant == null)
            {
                return Text(false, "このユーザーIDは登録されていません。");
            }
            var email = sjis.GetString(message.Content).Trim();
            if (!Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                return Text(false, "メールアドレスが正しくありません。");
            }

            // One renewal at a time per user: a new provisional application replaces any unfinished one.
            foreach (var open in state.Renewals.Where(r => r.UserId == userId && r.FormalAppliedAt == null && r.ClosedReason == null))
            {
                open.ClosedReason = "新しい仮申込で置き換えられました。";
            }
            var renewal = new Renewal
            {
                Token = NewToken(),
                UserId = userId,
                Email = email,
                AuthCode = RandomNumberGenerator.GetInt32(0, 10000).ToString("D4"),
                CreatedAt = DateTime.Now,
            };
            state.Renewals.Add(renewal);
            state.Save();
            SendMail(applicant, renewal);
            return new Reply { ContentType = OctetStream, Body = Encoding.ASCII.GetBytes(renewal.Token), Log = $"code mailed to {email}" };
        }

        /// <summary>The mail server's stand-in: the mail goes to stdout and to state/mail/&lt;userid&gt;.txt.</summary>
        private static void SendMail(Applicant applicant, Renewal renewal)
        {
            var expires = renewal.CreatedAt + AuthCodeLifetime;
            var mail = new StringBuilder()
                .Append("From: ca-stand-in@localhost\n")
                .Append($"To: {renewal.Email}\n")
                .Append($"Date: {DateTimeOffset.Now:R}\n")
                .Append("Subject: 【継続利用申込】認証コードのお知らせ\n")
                .Append('\n')
                .Append($"{applicant.FullNameKanji} 様（ユーザーID {applicant.UserId}）\n")
                .Append('\n')
                .Append("継続利用申込の仮申込を受け付けました。\n")
                .Append("電子証明書管理ツールの認証コード入力画面で、次の認証コードを入力してください。\n")
                .Append('\n')
                .Append($"認証コード：{renewal.AuthCode}\n")
                .Append('\n')
                .Append($"この認証コードは {expires:yyyy/MM/dd HH:mm} まで有効です。\n")
                .Append("（このメールは認証局のサーバーの代役 stubs/CaServer が書いたものです。）\n")
                .ToString();
            // The authentication-code mail is only written to a file under the state folder and
            // printed to the console. It is never delivered to renewal.Email, unlike a real mail
            // server, which would send it to that address.
            File.WriteAllText(Path.Combine(stateDir, "mail", applicant.UserId + ".txt"), mail, new UTF8Encoding(false));
            Console.WriteLine("----- mail -----\n" + mail + "----------------");
        }

        private static Reply RenewAuthentication(Dictionary<string, string> form)
        {
            var userId = Get(form, "userid");
            var token = Get(form, "token");
            var renewal = token.Length == 0 ? null : state.Renewals.FirstOrDefault(r => r.Token == token);
            if (renewal == null || renewal.UserId != userId)
            {
                return Text(false, "認証情報が正しくありません。継続利用申込を最初からやり直してください。", "unknown token");
            }
            if (renewal.AuthenticatedAt != null)
            {
                return Text(false, "この認証情報は既に使用されています。継続利用申込を最初からやり直してください。", "token reused");
            }
            if (renewal.ClosedReason != null)
            {
                return Text(false, renewal.ClosedReason + "継続利用申込を最初からやり直してください。", "closed");
            }
            if (DateTime.Now - renewal.CreatedAt > AuthCodeLifetime)
            {
                renewal.ClosedReason = "認証コードの有効期限が切れました。";
                state.Save();
                return Text(false, renewal.ClosedReason + "継続利用申込を最初からやり直してください。", "expired");
            }
            if (!SameText(renewal.AuthCode, Get(form, "authcode")))
            {
                renewal.FailedAttempts++;
                if (renewal.FailedAttempts >= MaxAuthCodeFailures)
                {
                    renewal.ClosedReason = "認証コードを続けて間違えました。";
                }
                state.Save();
                return Text(false, renewal.ClosedReason != null
                    ? renewal.ClosedReason + "継続利用申込を最初からやり直してください。"
                    : "認証コードが正しくありません。メールに記載された認証コードを入力してください。",
                    $"wrong code ({renewal.FailedAttempts})");
            }

            var applicant = seed.Applicants.First(a => a.UserId == userId);
            renewal.AuthenticatedAt = DateTime.Now;
            state.Save();
            return new Reply
            {
                ContentType = TextXml,
                Body = new UTF8Encoding(false).GetBytes(RegisterXml(applicant)),
                Log = "register copy for " + userId,
            };
        }

        /// <summary>
        /// The register copy (司法書士名簿の控え) as JudicialScrivenerDescription.ParseXml reads it:
        /// Apply/Certificate/Description/BasicInfo/UserId and exactly one ListCopy/Person.
        /// </summary>
        private static string RegisterXml(Applicant a)
        {
            var doc = new XElement("JudicialScrivener",
                new XElement("Apply",
                    new XElement("Certificate",
                        new XElement("Description",
                            new XElement("BasicInfo",
                                new XElement("UserId", a.UserId),
                                new XElement("FullNameRomaji", a.NameRomaji)),
                            new XElement("ExtensionInfo",
                                new XElement("FullNameKanji", a.FullNameKanji),
                                new XElement("CertificationNumber", a.CertificationNo ?? ""))))),
                new XElement("ListCopy",
                    new XElement("Person",
                        new XElement("LastNameKanji", a.LastNameKanji),
                        new XElement("FirstNameKanji", a.FirstNameKanji),
                        new XElement("LastNameKana", a.LastNameKana),
                        new XElement("FirstNameKana", a.FirstNameKana),
                        new XElement("JobLastNameKanji", a.JobLastNameKanji ?? ""),
                        new XElement("JobFirstNameKanji", a.JobFirstNameKanji ?? ""),
                        new XElement("JobLastNameKana", a.JobLastNameKana ?? ""),
                        new XElement("JobFirstNameKana", a.JobFirstNameKana ?? ""),
                        new XElement("PartyCode", a.PartyCode),
                        new XElement("PartyName", a.PartyName),
                        new XElement("RegistrationNo", a.RegistrationNo),
                        new XElement("CertificationNo", a.CertificationNo ?? ""),
                        new XElement("BirthDate", a.BirthDate),
                        new XElement("Address", a.Address),
                        new XElement("PostalCode", a.PostalCode),
                        new XElement("Office", a.Office))));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + doc;
        }

        private static Reply RenewFormalApply(Dictionary<string, string> form)
        {
            var userId = Get(form, "renewUserId");
            var message = VerifySigned(Get(form, "sendFile"), userId, true, out var error);
            if (message == null) return Text(false, error);
            var renewal = state.Renewals.LastOrDefault(r => r.UserId == userId && r.AuthenticatedAt != null
                                                            && r.FormalAppliedAt == null && r.ClosedReason == null);
            if (renewal == null)
            {
                return Text(false, "認証コードによる本人確認が済んだ仮申込がありません。継続利用申込を最初からやり直してください。", "no authenticated renewal");
            }

            XElement xml;
            try
            {
                xml = XElement.Parse(new UTF8Encoding(false).GetString(message.Content).TrimStart('\uFEFF'));
            }
            catch (Exception)
            {
                return Text(false, "継続利用申込の内容を読み取れません。", "bad xml");
            }
            var apply = xml.Element("Apply");
            var xmlUserId = apply?.Element("Certificate")?.Element("Description")?.Element("BasicInfo")?.Element("UserId")?.Value;
            var xmlEmail = apply?.Element("Renew")?.Element("RequiredInfo")?.Element("EmailAddress")?.Value;
            if (xml.Element("ListCopy")?.Element("Person") == null || xmlUserId == null || xmlEmail == null)
            {
                return Text(false, "継続利用申込の内容に必要な項目がありません。", "incomplete xml");
            }
            if (xmlUserId != userId)
            {
                return Text(false, "継続利用申込のユーザーIDが電子証明書と一致しません。", "user id mismatch");
            }
            if (!string.Equals(xmlEmail, renewal.Email, StringComparison.OrdinalIgnoreCase))
            {
                return Text(false, "継続利用申込のメールアドレスが仮申込のメールアドレスと一致しません。", "e-mail mismatch");
            }

            renewal.FormalAppliedAt = DateTime.Now;
            renewal.AcceptNo = $"R{renewal.FormalAppliedAt.Value:yyyyMMdd}-{state.Renewals.Count(r => r.AcceptNo != null) + 1:D4}";
            renewal.ApplicationFile = Path.Combine(stateDir, "renewals", $"{userId}-{renewal.AcceptNo}.xml");
            File.WriteAllBytes(renewal.ApplicationFile, message.Content);
            state.Save();
            return Text(true, "継続利用申込を受け付けました。受付番号 " + renewal.AcceptNo, "renewal " + renewal.AcceptNo);
        }

        #endregion

        #region revocation (失効申請)

        private static Reply RevocationCheckApplied(Dictionary<string, string> form)
        {
            var userId = Get(form, "userid");
            var message = VerifySigned(Get(form, "sendFile"), userId, false, out var error);
            if (message == null) return Text(false, error);
            if (sjis.GetString(message.Content) != userId)
            {
                return Text(false, "署名データの内容がユーザーIDと一致しません。", "content mismatch");
            }
            if (state.Revocations.Any(r => r.Serial == message.Serial))
            {
                return Text(false, "この電子証明書の失効申請は既に受け付けています。", "already revoked " + message.Serial);
            }
            return Text(true, "失効申請を受け付けることができます。", "not revoked " + message.Serial);
        }

        private static Reply RevocationApply(Dictionary<string, string> form)
        {
            var userId = Get(form, "userid");
            var message = VerifySigned(Get(form, "sendFile"), userId, false, out var error);
            if (message == null) return Text(false, error);
            if (state.Revocations.Any(r => r.Serial == message.Serial))
            {
                return Text(false, "この電子証明書の失効申請は既に受け付けています。", "already revoked " + message.Serial);
            }

            XElement xml;
            try
            {
                xml = XElement.Parse(new UTF8Encoding(false).GetString(message.Content).TrimStart('\uFEFF'));
            }
            catch (Exception)
            {
                return Text(false, "失効申請の内容を読み取れません。", "bad xml");
            }
            var xmlUserId = xml.Name == "Revocation" ? xml.Element("UserId")?.Value : null;
            var reason = xml.Element("ReasonCode")?.Value;
            var telephone = xml.Element("Telephone")?.Value;
            if (xmlUserId != userId)
            {
                return Text(false, "失効申請のユーザーIDが電子証明書と一致しません。", "user id mismatch");
            }
            if (reason != "10" && reason != "12")
            {
                return Text(false, "失効理由が正しくありません。", "bad reason " + reason);
            }
            if (telephone == null || telephone.Length < 5 || telephone.Length > 20 || !Regex.IsMatch(telephone, "^[0-9]+-[0-9]+-[0-9]+$"))
            {
                return Text(false, "電話番号が正しくありません。", "bad telephone");
            }

            var now = DateTime.Now;
            var revocation = new Revocation
            {
                Serial = message.Serial,
                UserId = userId,
                ReasonCode = reason,
                Telephone = telephone,
                AppliedAt = now,
                AcceptNo = $"V{now:yyyyMMdd}-{state.Revocations.Count + 1:D4}",
            };
            revocation.File = Path.Combine(stateDir, "revocations", $"{userId}-{message.Serial}.xml");
            File.WriteAllBytes(revocation.File, message.Content);
            state.Revocations.Add(revocation);
            state.Save();
            return Text(true, "失効申請を受け付けました。受付番号 " + revocation.AcceptNo, $"revoked {message.Serial} reason {reason}");
        }

        #endregion

        #region helpers

        /// <summary>
        /// Verifies the CMS (signature, issued by this root, valid now, one of this authority's
        /// certificates); when userId is given, the signer's UID must be that user; when
        /// refuseRevoked, a certificate whose revocation was applied cannot sign.
        /// </summary>
        private static SignedMessage VerifySigned(string base64, string userId, bool refuseRevoked, out string error)
        {
            if (userId != null && userId.Length == 0)
            {
                error = "ユーザーIDがありません。";
                return null;
            }
            var message = ca.Verify(base64, out error);
            if (message == null) return null;
            if (!state.Certificates.Any(c => c.Serial == message.Serial))
            {
                error = "この認証局の発行記録にない電子証明書による署名です。";
                return null;
            }
            if (userId != null && message.UserId != userId)
            {
                error = "署名した電子証明書のユーザーIDが申込のユーザーIDと一致しません。";
                return null;
            }
            if (refuseRevoked && state.Revocations.Any(r => r.Serial == message.Serial))
            {
                error = "署名した電子証明書は失効申請済みです。";
                return null;
            }
            return message;
        }

        /// <summary>
        /// Splits on '&amp;', skipping empty pairs (one caller sends "&amp;&amp;"), and URL-decodes
        /// each value at its first '='.
        /// </summary>
        private static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var pair in body.Split('&'))
            {
                if (pair.Length == 0) continue;
                var eq = pair.IndexOf('=');
                var key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                var value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                form[key] = value;
            }
            return form;
        }

        private static string Get(Dictionary<string, string> form, string key)
        {
            return form.TryGetValue(key, out var value) ? value : "";
        }

        /// <summary>
        /// OK:&lt;detail&gt; or NG:&lt;message&gt; in Shift_JIS. The tool keeps only the text between
        /// the first and second colon, so the detail carries none.
        /// </summary>
        private static Reply Text(bool ok, string detail, string log = null)
        {
            var body = (ok ? "OK:" : "NG:") + detail.Replace(':', '：');
            return new Reply { ContentType = TextPlain, Body = sjis.GetBytes(body), Log = log ?? (ok ? "OK" : "NG " + detail) };
        }

        private static Reply Html(string title, string body)
        {
            var html = "<!DOCTYPE html>\n<html lang=\"ja\"><head><meta charset=\"utf-8\"><title>" + title +
                       "</title></head>\n<body><h1>" + title + "</h1>\n" + body +
                       "\n<p><small>認証局のサーバーの代役（stubs/CaServer）が出すページです。</small></p></body></html>\n";
            return new Reply { ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html), Log = title };
        }

        /// <summary>A one-page PDF (plain ASCII text) standing in for the subscriber agreement document.</summary>
        private static byte[] ContractPdf()
        {
            var lines = new[]
            {
                "Subscriber agreement (stand-in document)",
                "Served by the certificate authority's web service stand-in (stubs/CaServer).",
                "It is a test document and binds nobody.",
            };
            var text = new StringBuilder("BT /F1 12 Tf 72 760 Td 16 TL\n");
            foreach (var line in lines) text.Append('(').Append(line).Append(") Tj T*\n");
            text.Append("ET\n");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                $"<< /Length {text.Length} >>\nstream\n{text}endstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets) pdf.Append($"{offset:D10} 00000 n \n");
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>SHA-256 of the PIN's ASCII bytes, upper-case hex, as RenrevoCodeBase.GenerateHashCode makes it.</summary>
        private static string PinHash(string pin)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.ASCII.GetBytes(pin)));
        }

        private static bool SameText(string expected, string given)
        {
            return CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(expected ?? ""), Encoding.UTF8.GetBytes(given ?? ""));
        }

        private static string NewToken()
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        }

        private static string Shorten(string value)
        {
            return value.Length > 24 ? value.Substring(0, 12) + "…(" + value.Length + ")" : value;
        }

        #endregion
    }
}
