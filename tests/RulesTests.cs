using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace CertificateManagementTool.Tests
{
    public class RulesTests
    {
        [Theory]
        [InlineData("12345678", true)]
        [InlineData("1234567", false)]
        [InlineData("１２３４５６７８", false)]
        public void ReferenceNumberIsEightAsciiDigits(string code, bool valid)
        {
            Assert.Equal(valid, new ReferNo(code).IsValid());
        }

        [Theory]
        [InlineData("abcd1234", true)]
        [InlineData("abc", false)]
        [InlineData("abcdefgh12345678x", false)]
        [InlineData("ABCD1234", false)]
        public void PinCodeIsFourToSixteenLowerCaseLettersOrDigits(string code, bool valid)
        {
            Assert.Equal(valid, new PinCode(code).IsValidFormat());
        }

        [Theory]
        [InlineData("0123", true)]
        [InlineData("12345", false)]
        [InlineData("12a4", false)]
        public void AuthenticationCodeIsFourDigits(string code, bool valid)
        {
            Assert.Equal(valid, new AuthenticationCode(code).IsValidFormat());
        }

        [Theory]
        [InlineData("03", "1234", "5678", true)]
        [InlineData("0", "1", "", false)]
        [InlineData("03", "12３4", "5678", false)]
        public void TelephoneNumberIsThreeGroupsOfDigits(string area, string local, string subscriber, bool valid)
        {
            Assert.Equal(valid, new RenrevoTelephoneNumber(area, local, subscriber).IsValidFormat());
        }

        [Fact]
        public void CertificateFileMustEndInP12()
        {
            Assert.True(new RenrevoFilePath("/tmp/a.P12").IsP12FileExtension());
            Assert.False(new RenrevoFilePath("/tmp/a.pfx").IsP12FileExtension());
        }

        [Fact]
        public void PinHashIsSentAsUpperCaseSha256HexEscapedPerCharacter()
        {
            var hex = string.Concat(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes("abcd1234")).Select(b => b.ToString("X2")));

            Assert.Equal(string.Concat(hex.Select(c => "%" + ((int)c).ToString("X2"))), new PinCode("abcd1234").GetUrlEncodedHash());
        }

        [Fact]
        public void RegisterXmlGivesTheApplicantAndThrowsWhenAFieldIsMissing()
        {
            const string person = "<PartyCode>13</PartyCode><PartyName>東京司法書士会</PartyName><RegistrationNo>1234</RegistrationNo><CertificationNo>567</CertificationNo>"
                + "<LastNameKanji>山田</LastNameKanji><FirstNameKanji>太郎</FirstNameKanji><LastNameKana>ヤマダ</LastNameKana><FirstNameKana>タロウ</FirstNameKana>"
                + "<JobLastNameKanji></JobLastNameKanji><JobFirstNameKanji></JobFirstNameKanji><JobLastNameKana></JobLastNameKana><JobFirstNameKana></JobFirstNameKana>"
                + "<BirthDate>1970-04-01</BirthDate><Address>東京都千代田区1-1</Address>";
            string Xml(string more) => "<JudicialScrivener><Apply><Certificate><Description><BasicInfo><UserId>U0001</UserId></BasicInfo></Description></Certificate></Apply>"
                + "<ListCopy><Person>" + person + more + "</Person></ListCopy></JudicialScrivener>";
            var description = new JudicialScrivenerDescription();

            Assert.True(description.ParseXml(Xml("<PostalCode>1000001</PostalCode>")));
            Assert.Equal("U0001", description.UserId);
            Assert.Equal("山田　太郎", description.FullNameKanji);
            Assert.Equal("1970年4月1日", description.BirthDateKanjiString);
            Assert.ThrowsAny<System.Exception>(() => new JudicialScrivenerDescription().ParseXml(Xml("")));
        }
    }
}
