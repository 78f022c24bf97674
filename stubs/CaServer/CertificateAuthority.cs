// Stand-in for the certificate authority's web service (stubs/CaServer): the authority itself. It keeps
// a test root CA (key + self-signed certificate, made on first start in the state folder), issues
// applicants' keys and certificates as PKCS#12 (PBE-SHA1-3DES, SHA-1 MAC: what Mono reads), and checks
// the CMS SignedData the tool sends. Not the real authority: nothing here is trusted anywhere else.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BigInteger = Org.BouncyCastle.Math.BigInteger;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace CaServer
{
    /// <summary>What a verified CMS SignedData carried.</summary>
    public sealed class SignedMessage
    {
        public X509Certificate Signer;
        public string UserId;
        public string Serial;
        public byte[] Content;
    }

    public sealed class CertificateAuthority
    {
        private readonly SecureRandom random = new SecureRandom();
        private AsymmetricKeyParameter caKey;
        public X509Certificate RootCert { get; private set; }

        public CertificateAuthority(string stateDir)
        {
            var keyPath = Path.Combine(stateDir, "ca-key.pem");
            var certPath = Path.Combine(stateDir, "ca-cert.pem");
            if (File.Exists(keyPath) && File.Exists(certPath))
            {
                using (var r = new StreamReader(keyPath))
                {
                    var obj = new PemReader(r).ReadObject();
                    caKey = obj is AsymmetricCipherKeyPair pair ? pair.Private : (AsymmetricKeyParameter)obj;
                }
                using (var r = new StreamReader(certPath))
                {
                    RootCert = (X509Certificate)new PemReader(r).ReadObject();
                }
                return;
            }

            var keyPair = NewRsaKeyPair();
            var name = new X509Name(
                new List<DerObjectIdentifier> { X509Name.C, X509Name.O, X509Name.CN },
                new List<string> { "JP", "CaServer Stand-in", "Stand-in Test Root CA" });
            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(NewSerial());
            gen.SetIssuerDN(name);
            gen.SetSubjectDN(name);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(20));
            gen.SetPublicKey(keyPair.Public);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyCertSign | KeyUsage.CrlSign));
            gen.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifier(KeyId(keyPair.Public)));
            RootCert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private, random));
            caKey = keyPair.Private;

            using (var w = new StreamWriter(keyPath)) { new PemWriter(w).WriteObject(keyPair.Private); }
            using (var w = new StreamWriter(certPath)) { new PemWriter(w).WriteObject(RootCert); }
        }

        /// <summary>
        /// A new RSA 2048 key and certificate for the applicant, with the root in its chain, as a
        /// PKCS#12 file whose password is the applicant's PIN.
        /// </summary>
        public byte[] Issue(Applicant a, string certificationLabel, int validityYears, out X509Certificate cert)
        {
            var keyPair = NewRsaKeyPair();

            // Names are encoded most significant first; Windows (and Mono, for the subject) show them
            // the other way round, which is the order CertificateDescription.Load reads:
            // subject "UID=<user id>, CN=<romaji>, O=<organisation in English>" and subjectAltName
            // "Directory Address:CN=<kanji>, T=<label>：<number>, O=<organisation>, C=JP".
            var subject = new X509Name(
                new List<DerObjectIdentifier> { X509Name.O, X509Name.CN, X509Name.UID },
                new List<string> { a.OrganizationEn, a.NameRomaji, a.UserId });

            // The tool reads T= as optional: no qualification number, no T=.
            var oids = new List<DerObjectIdentifier> { X509Name.C, X509Name.O };
            var values = new List<string> { "JP", a.OrganizationJa };
            if (!string.IsNullOrEmpty(a.CertificationNo))
            {
                oids.Add(X509Name.T);
                values.Add(certificationLabel + a.CertificationNo);
            }
            oids.Add(X509Name.CN);
            values.Add(a.FullNameKanji);
            var directoryName = new X509Name(oids, values);

            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(NewSerial());
            gen.SetIssuerDN(RootCert.SubjectDN);
            gen.SetSubjectDN(subject);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(validityYears));
            gen.SetPublicKey(keyPair.Public);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(false));
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            gen.AddExtension(X509Extensions.SubjectAlternativeName, false,
                new GeneralNames(new GeneralName(GeneralName.DirectoryName, directoryName)));
            gen.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifier(KeyId(keyPair.Public)));
            gen.AddExtension(X509Extensions.AuthorityKeyIdentifier, false, new AuthorityKeyIdentifier(KeyId(RootCert.GetPublicKey())));
            cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", caKey, random));

            var store = new Pkcs12StoreBuilder()
                .SetKeyAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc)
                .SetCertAlgorithm(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc)
                .SetUseDerEncoding(true)
                .Build();
            store.SetKeyEntry(a.UserId, new AsymmetricKeyEntry(keyPair.Private),
                new[] { new X509CertificateEntry(cert), new X509CertificateEntry(RootCert) });
            using (var ms = new MemoryStream())
            {
                // Pkcs12Store writes a SHA-1 HMAC over the whole file.
                store.Save(ms, a.Pin.ToCharArray(), random);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads base64 CMS SignedData with its content attached, verifies the signature with the
        /// signer certificate carried in it, and checks that certificate was issued by this root and
        /// is in its validity period. Returns null and a message for the user when anything fails.
        /// </summary>
        public SignedMessage Verify(string base64, out string error)
        {
            error = null;
            if (string.IsNullOrEmpty(base64))
            {
                error = "署名データがありません。";
                return null;
            }

            CmsSignedData cms;
            byte[] content;
            try
            {
                cms = new CmsSignedData(Convert.FromBase64String(base64));
                var signedData = Org.BouncyCastle.Asn1.Cms.SignedData.GetInstance(cms.ContentInfo.Content);
                content = (signedData.EncapContentInfo.Content as Asn1OctetString)?.GetOctets();
            }
            catch (Exception)
            {
                error = "署名データの形式が正しくありません。";
                return null;
            }
            if (content == null)
            {
                error = "署名データに署名対象のデータが含まれていません。";
                return null;
            }

            var signers = cms.GetSignerInfos().GetSigners().ToList();
            if (signers.Count != 1)
            {
                error = "署名データの署名者が一人ではありません。";
                return null;
            }
            var signer = signers[0];
            var certificates = cms.GetCertificates();
            var signerCert = certificates.EnumerateMatches(signer.SignerID).FirstOrDefault();
            if (signerCert == null)
            {
                error = "署名データに署名者の電子証明書が含まれていません。";
                return null;
            }

            bool signatureOk;
            try
            {
                signatureOk = signer.Verify(signerCert);
            }
            catch (Exception)
            {
                signatureOk = false;
            }
            if (!signatureOk)
            {
                error = "署名を検証できません。署名が正しくありません。";
                return null;
            }

            try
            {
                if (!signerCert.IssuerDN.Equivalent(RootCert.SubjectDN, true))
                {
                    throw new InvalidOperationException();
                }
                signerCert.Verify(RootCert.GetPublicKey());
            }
            catch (Exception)
            {
                error = "この認証局が発行した電子証明書による署名ではありません。";
                return null;
            }
            if (!signerCert.IsValidNow)
            {
                error = "署名した電子証明書は有効期間外です。";
                return null;
            }

            var uid = signerCert.SubjectDN.GetValueList(X509Name.UID).FirstOrDefault();
            if (string.IsNullOrEmpty(uid))
            {
                error = "署名した電子証明書にユーザーIDがありません。";
                return null;
            }

            return new SignedMessage
            {
                Signer = signerCert,
                UserId = uid,
                Serial = SerialOf(signerCert),
                Content = content,
            };
        }

        public static string SerialOf(X509Certificate cert)
        {
            return cert.SerialNumber.ToString(16).ToUpperInvariant();
        }

        private AsymmetricCipherKeyPair NewRsaKeyPair()
        {
            // .NET's RSA (OpenSSL underneath) is much quicker at key generation than a managed one.
            using (var rsa = RSA.Create(2048))
            {
                return DotNetUtilities.GetRsaKeyPair(rsa.ExportParameters(true));
            }
        }

        private BigInteger NewSerial()
        {
            return new BigInteger(1, RandomNumberGenerator.GetBytes(16));
        }

        private static byte[] KeyId(AsymmetricKeyParameter publicKey)
        {
            var spki = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(publicKey);
            return DigestUtilities.CalculateDigest("SHA1", spki.PublicKey.GetBytes());
        }
    }
}
