/*
 * Adds a certificate entry to an XML list file and saves the file. Insert loads the document,
 * finds its single CertFileList, and appends a CertFile with an empty Name and an EncryptionType
 * value. It then calls the encryption helper and writes the whole document back. The helper
 * prepares a Rijndael cipher in CBC mode with PKCS7 padding. Update looks up the one CertFile
 * whose named child has an empty value.
 */
using NLog;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;

namespace CertificateManagementTool
{
    class ConfigurationManager
    {
        public bool Insert()
        {
            string strXmlPath = "";
            //追加対象要素名
            //暗号化アルゴリズム
            string inElement_EncryptionType = "D3E4186A6CA8";
            //暗号鍵
            string inElement_EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";

            string inElement_EncryptFolder = "C:\\Users\\user\\Work\\Project\\tmp\\work";


            // Single throws unless exactly one CertFileList sits directly under the root element.
            XElement rootElement = XElement.Load(strXmlPath).Elements("CertFileList").Single();
            // データ追加
            rootElement.Add(new XElement("CertFile"));
            // The entry just added is the last CertFile under the list.
            XElement certFileElement = rootElement.Elements("CertFile").Last();
            certFileElement.Add(new XElement("Name"));
            certFileElement.Add(new XElement("EncryptionType", inElement_EncryptionType));

            OpenSSL_GetEncryptedString(inElement_EncryptionKey, inElement_EncryptFolder);
            // Parent is the loaded root, so the full document is saved, not only the list.
            rootElement.Parent.Save(strXmlPath);

            return true;
        }

        private string OpenSSL_GetEncryptedString(string keyEncryptedData, string selectedEncryptedFolder)
        {

            OpenSSL_EncodePBEWithSHA1AndAESData();

            return "";

        }

        private void OpenSSL_EncodePBEWithSHA1AndAESData()
        {

            System.Security.Cryptography.RijndaelManaged rmCrypt = new System.Security.Cryptography.RijndaelManaged();
            // CBC chains each block to the previous one, and PKCS7 pads the input to a whole
            // block.
            rmCrypt.Mode = CipherMode.CBC;
            rmCrypt.Padding = PaddingMode.PKCS7;
        }

        public void Update(string keyName, string name, string value)
        {

            string path = "";

            var collection = XElement.Load(path).Elements("CertFileList");
            // Single throws unless exactly one CertFile matches, and a CertFile without a keyName
            // child makes Value throw.
            collection.Elements("CertFile")
                .Where(item => item.Element(keyName).Value == "")
                .Single();

        }

    }
}
