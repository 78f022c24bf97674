/*
 * Loads a password-protected PKCS#12 certificate file into an X509Certificate2, trying the machine
 * key set first and the user key set second, then opens the same file again with BouncyCastle to
 * take the self-signed root from the key entry's chain. Load then reads the loaded certificate's
 * subject and its Subject Alternative Name extension into string properties and formats the
 * validity dates. The path-and-PIN constructor or CreateX509Certificate must run before Load,
 * because Load reads x509Certificate. Parsing splits text on ", " and rewrites Mono output into
 * the Windows form, so the same prefixes match on both runtimes.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Pkcs;

namespace CertificateManagementTool
{
    /// <summary>
    /// Holds one certificate and the fields parsed from it; every property also has a public
    /// setter, so callers can replace any value that the loading methods or Load produced.
    /// </summary>
    public class CertificateDescription
    {
        /// <summary>
        /// 電子証明書のパス
        /// </summary>
        RenrevoFilePath filePath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CertificateDescription()
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="certificateFilePath">電子証明書のパス</param>
        /// <param name="pinCode">電子証明書のパスワード</param>
        public CertificateDescription(string certificateFilePath, string pinCode)
        {
            // Every failure is logged and then rethrown unchanged, so the caller still gets the
            // original exception; the two catch clauses log the same text.
            try
            {
                try
                {
                    // GetRSAPrivateKey is called only so that a failure to reach the private key
                    // under this key set is thrown here; its return value is dropped, and any
                    // exception from the load or the key access sends control to the UserKeySet
                    // retry.
                    x509Certificate = new X509Certificate2(certificateFilePath, pinCode, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                    x509Certificate.GetRSAPrivateKey();
                }
                catch (Exception)
                {
                    // Exceptions from this second attempt are not caught by the inner block and go
                    // straight to the outer log-and-rethrow clauses.
                    x509Certificate = new X509Certificate2(certificateFilePath, pinCode, X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.Exportable);
                    x509Certificate.GetRSAPrivateKey();
                }

                // The file is opened a second time, so the path and PIN must still be valid here;
                // if the store has no key entry or the chain has no self-signed certificate, First
                // throws and construction fails.
                rootCert = ExtractRootCert(certificateFilePath, pinCode);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                LogHelper.LogWithEnv($"コンストラクター。(不明なエラー )", e);
                throw;
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv($"コンストラクター。(不明なエラー )", e);
                throw;
            }
        }

        /// <summary>
        /// ファイルパスで指定した電子証明書のインスタンスを生成し、初期化する。
        /// </summary>
        /// <param name="filePath">電子証明書のパス</param>
        /// <param name="pinCode">電子証明書のパスワード</param>
        public bool CreateX509Certificate(RenrevoFilePath filePath, PinCode pinCode)
        {
            // Does the same work as the path-and-PIN constructor, but with the Code values of the
            // wrapper types; it returns true on success, and every failure is logged and thrown,
            // so false is never returned.
            try
            {
                try
                {
                    x509Certificate = new X509Certificate2(filePath.Code, pinCode.Code, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable);
                    x509Certificate.GetRSAPrivateKey();
                }
                catch (Exception)
                {
                    x509Certificate = new X509Certificate2(filePath.Code, pinCode.Code, X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.Exportable);
                    x509Certificate.GetRSAPrivateKey();
                }

                rootCert = ExtractRootCert(filePath.Code, pinCode.Code);

                return true;
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                LogHelper.LogWithEnv($"ファイルパスで指定した電子証明書のインスタンスを生成し、初期化する。(不明なエラー )", e);
                throw e;
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv($"ファイルパスで指定した電子証明書のインスタンスを生成し、初期化する。(不明なエラー )", e);
                throw e;
            }
        }

        /// <summary>
        /// 電子証明書を読み込む。
        /// </summary>
        public bool Load()
        {
            // Each prefix is matched with StartsWith against one ", "-separated part, and
            // Substring removes only the prefix. For example, the part
            // "OID.0.9.2342.19200300.100.1.1=u01" gives the user ID "u01". The basic and extension
            // organization keys are both "O=", but they are applied to different lists: the
            // subject parts and the SAN parts.
            string basicUserIdKey = "OID.0.9.2342.19200300.100.1.1=";
            string basicNameRomajiKey = "CN=";
            string basicOrganizationEnKey = "O=";
            string extensionNameKanjiKey = "Directory Address:CN=";
            string extensionCertNumberKey = "T=";
            string extensionOrganizationJaKey = "O=";
            string extensionInfoCountryKey = "C=";
            // The split is on the literal ", " only, so an "=" inside a value stays part of that
            // value.
            string[] separator = { ", " };

            // Load either returns true or throws; a subject field that is missing or repeated
            // makes Single throw, and the exception reaches the caller.
            try
            {
                #region 基本情報

                // Single throws when a key is missing or appears more than once, so every base
                // field must occur exactly once in the subject.
                // Mono names the user ID attribute "UID="; Windows gives it by its OID.
                var subjects = x509Certificate.Subject
                    .Split(separator, StringSplitOptions.None)
                    .Select(x => x.StartsWith("UID=") ? basicUserIdKey + x.Substring("UID=".Length) : x)
                    .ToArray();

                // ユーザID: string.Format("OID.0.9.2342.19200300.100.1.1={0}", user_id)
                basicInfoUserId = subjects
                    .Where(x => x.StartsWith(basicUserIdKey))
                    .Select(x => x.Substring(basicUserIdKey.Length))
                    .Single();

                // 氏名: string.Format("CN={0}", name)
                basicInfoNameRomaji = subjects
                    .Where(x => x.StartsWith(basicNameRomajiKey))
                    .Select(x => x.Substring(basicNameRomajiKey.Length))
                    .Single();

                // 企業名称: string.Format("O={0}", org)
                basicInfoOrganizationEn = subjects
                    .Where(x => x.StartsWith(basicOrganizationEnKey))
                    .Select(x => x.Substring(basicOrganizationEnKey.Length))
                    .Single();

                #endregion

                #region 拡張情報

                // The extension collection is copied into an array so that LINQ can filter it by
                // OID.
                var extensions = new X509Extension[x509Certificate.Extensions.Count];
                x509Certificate.Extensions.CopyTo(extensions, 0);

                var privateExtension = FormatSubjectAltName(extensions
                    .Where(x => x.Oid.Value == "2.5.29.17") // この値で固定
                    .Single())
                    .Split(separator, StringSplitOptions.None);

                // 氏名（漢字）: string.Format("Directory Address:CN={0}", kanji)
                extensionInfoNameKanji = privateExtension
                    .Where(x => x.StartsWith(extensionNameKanjiKey))
                    .Select(x => x.Substring(extensionNameKanjiKey.Length))
                    .Single();

                // 資格記号・番号: string.Format("T={0}", number)
                extensionInfoCertificationNumber = privateExtension
                    .Where(x => x.StartsWith(extensionCertNumberKey))
                    .Select(x => x.Substring(extensionCertNumberKey.Length))
                    .SingleOrDefault();

                // 企業名称: string.Format("O={0}", org)
                extensionInfoOrganizationJa = privateExtension
                    .Where(x => x.StartsWith(extensionOrganizationJaKey))
                    .Select(x => x.Substring(extensionOrganizationJaKey.Length))
                    .Single();

                // 国名: string.Format("C={0}", country)
                extensionInfoCountry = privateExtension
                    .Where(x => x.StartsWith(extensionInfoCountryKey))
                    .Select(x => x.Substring(extensionInfoCountryKey.Length))
                    .Single();

                #endregion

                #region 有効期限

                // 有効期限の開始日
                validityInfoStartDate = string.Empty;
                // The date string is parsed with the current culture; if parsing fails, the field
                // stays empty instead of throwing. On success it is written as year, month and day
                // with kanji separators, followed by 24-hour time.
                if (DateTime.TryParse(x509Certificate.GetEffectiveDateString(), out DateTime effective))
                {
                    validityInfoStartDate = effective.ToString("yyyy年MM月dd日 HH:mm:ss");
                }

                // 有効期限の終了日
                validityInfoEndDate = string.Empty;
                // Follows the same parse-or-empty rule as the start date.
                if (DateTime.TryParse(x509Certificate.GetExpirationDateString(), out DateTime expiration))
                {
                    validityInfoEndDate = expiration.ToString("yyyy年MM月dd日 HH:mm:ss");
                }

                return true;
                #endregion
            }
            catch (ArgumentOutOfRangeException)
            {
                // Each of these catch clauses rethrows unchanged, so an exception leaves Load
                // exactly as it was raised.
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (NullReferenceException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// x509Certificateプロパティをdisposeする。
        /// </summary>
        public void DisposeX509Certificate()
        {
            try
            {
                // If no certificate has been loaded, this call throws, and the exception is logged
                // and rethrown.
                x509Certificate.Dispose();
            }
            catch (Exception e)
            {
                LogHelper.LogWithEnv($"x509Certificateプロパティのみをdisposeする。(システムエラー)", e);
                throw;
            }
            finally
            {
                if (x509Certificate != null)
                {
                    x509Certificate.Dispose();
                }
            }
        }

        public RenrevoFilePath FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        // X509Certificateのインスタンス
        X509Certificate2 x509Certificate;
        /// <summary>
        /// Load parses whichever instance is stored here, so a certificate assigned through this
        /// setter can be parsed without calling the loading methods.
        /// </summary>
        public X509Certificate2 Certificate
        {
            get { return x509Certificate; }
            set { x509Certificate = value; }
        }

        /// <summary>
        /// 電子証明書に含まれるルート証明書
        /// </summary>
        X509Certificate2 rootCert;
        /// <summary>
        /// Set by the constructor and by CreateX509Certificate to a public-only copy of the
        /// self-signed chain certificate; it holds no private key.
        /// </summary>
        public X509Certificate2 RootCert
        {
            get { return rootCert; }
            set { rootCert = value; }
        }

        // 基本情報-ユーザID
        string basicInfoUserId;
        public string BasicInfoUserId
        {
            get { return basicInfoUserId; }
            set { basicInfoUserId = value; }
        }

        // 基本情報-氏名（英字）
        string basicInfoNameRomaji;
        public string BasicInfoNameRomaji
        {
            get { return basicInfoNameRomaji; }
            set { basicInfoNameRomaji = value; }
        }

        // 基本情報-企業名称
        string basicInfoOrganizationEn;
        public string BasicInfoOrganizationEn
        {
            get { return basicInfoOrganizationEn; }
            set { basicInfoOrganizationEn = value; }
        }

        // 拡張情報-氏名(漢字）
        string extensionInfoNameKanji;
        public string ExtensionInfoNameKanji
        {
            get { return extensionInfoNameKanji; }
            set { extensionInfoNameKanji = value; }
        }

        // 拡張情報-資格記号・番号
        string extensionInfoCertificationNumber;
        public string ExtensionInfoCertificationNumber
        {
            get { return extensionInfoCertificationNumber; }
            set { extensionInfoCertificationNumber = value; }
        }
        /// <summary>
        /// Splits the stored value on the full-width colon and returns the second segment. For
        /// example, "記号：123" gives ["記号", "123"] and returns "123". A null, empty or colon-free
        /// value returns an empty string, and with two or more colons only the text between the
        /// first and second colon is returned.
        /// </summary>
        public string CertificationNumber
        {
            get
            {
                string certNumberWithKey = extensionInfoCertificationNumber;
                if (string.IsNullOrEmpty(certNumberWithKey))
                {
                    return string.Empty;
                }

                var divided = certNumberWithKey.Split('：');
                if (divided.Length < 2)
                {
                    return string.Empty;
                }

                return divided[1];
            }
        }

        // 拡張情報-企業名称
        string extensionInfoOrganizationJa;
        public string ExtensionInfoOrganizationJa
        {
            get { return extensionInfoOrganizationJa; }
            set { extensionInfoOrganizationJa = value; }
        }

        // 拡張情報-国名
        string extensionInfoCountry;
        public string ExtensionInfoCountry
        {
            get { return extensionInfoCountry; }
            set { extensionInfoCountry = value; }
        }

        // 有効期間-開始日
        string validityInfoStartDate;
        public string ValidityInfoStartDate
        {
            get { return validityInfoStartDate; }
            set { validityInfoStartDate = value; }
        }

        // 有効期間-終了日
        string validityInfoEndDate;
        public string ValidityInfoEndDate
        {
            get { return validityInfoEndDate; }
            set { validityInfoEndDate = value; }
        }

        /// <summary>
        /// Subject Alternative Name 拡張を Windows の書式（"Directory Address:CN=…, T=…, O=…, C=…"）で返す。
        /// Mono はディレクトリ名を "Unknown (164)=&lt;hex&gt;" と書くため、BouncyCastle で読み直す。
        /// </summary>
        /// <param name="extension">Subject Alternative Name 拡張</param>
        /// <returns>書式化した拡張の値</returns>
        private static string FormatSubjectAltName(X509Extension extension)
        {
            // The extension's raw DER is parsed as GeneralNames; each name that is not a directory
            // name is rendered with BouncyCastle's own ToString, and all names are joined with ",
            // " to match the split in Load.
            return string.Join(", ", Org.BouncyCastle.Asn1.X509.GeneralNames.GetInstance(Asn1Object.FromByteArray(extension.RawData)).GetNames()
                .Select(name =>
                {
                    if (name.TagNo != Org.BouncyCastle.Asn1.X509.GeneralName.DirectoryName)
                    {
                        return name.ToString();
                    }

                    // Windows lists the relative names from the last to the first.
                    var directoryName = Org.BouncyCastle.Asn1.X509.X509Name.GetInstance(name.Name);
                    // The value list and the OID list are parallel, so index i pairs each OID with
                    // its value.
                    var values = directoryName.GetValueList();
                    // DefaultSymbols turns each OID into its short label, such as CN or O. Reverse
                    // puts the names in Windows order, so names stored as C, O, T, CN come out as
                    // "CN=…, T=…, O=…, C=…".
                    var items = directoryName.GetOidList().Cast<DerObjectIdentifier>()
                        .Select((oid, i) => Org.BouncyCastle.Asn1.X509.X509Name.DefaultSymbols[oid] + "=" + values[i])
                        .Reverse();
                    return "Directory Address:" + string.Join(", ", items);
                }));
        }

        /// <summary>
        /// 電子証明書に含まれるルート証明書を抽出するメソッド。
        /// </summary>
        /// <param name="certPath">証明書のパス</param>
        /// <param name="pin">証明書のパスワード</param>
        /// <returns>電子証明書に含まれるルート証明書</returns>
        private static X509Certificate2 ExtractRootCert(string certPath, string pin)
        {
            // The file is opened read-only, and the using block closes it before the method
            // returns.
            using (var fs = new FileStream(certPath, FileMode.Open, FileAccess.Read))
            {
                // The PIN is passed as a character array; a wrong PIN makes the store constructor
                // throw.
                var store = new Pkcs12Store(fs, pin.ToCharArray());

                // 証明書が格納されているコンテナ名を取得
                var containerKeyName = store
                    .Aliases
                    .OfType<string>()
                    .First(elm => store.IsKeyEntry(elm));

                // 証明書の連鎖を取得
                var certChain = store.GetCertificateChain(containerKeyName);

                // ルート証明書を抽出
                var rootCert = certChain
                    .Where(elm => elm.Certificate.IssuerDN.ToString() == elm.Certificate.SubjectDN.ToString())
                    .Select(elm =>
                    {
                        // Only chain certificates whose issuer and subject names print identically
                        // reach this point. Each is re-encoded and wrapped without its key, and
                        // First takes the earliest in chain order, throwing if none qualify.
                        return new X509Certificate2(elm.Certificate.GetEncoded());
                    })
                    .First();

                return rootCert;
            }
        }
    }
}
