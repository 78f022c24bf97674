/*
 * Holds one judicial scrivener's register record and moves it between XML forms. ParseXml reads an
 * XML string and fills the fields from the UserId under Apply/Certificate/Description/BasicInfo
 * and from the children of ListCopy/Person. The computed properties then render the postal code,
 * names and birth date as display text or XML text. The Append methods write fragments into
 * elements the caller supplies, mostly labelled with a Japanese "name" attribute, drawing on this
 * object's fields and on the CertificateDescription or RenewRequiredInfo passed in. ParseXml never
 * sets IssueDateString, so callers must assign it before AppendListCopy if the issue date line is
 * to carry a value.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace CertificateManagementTool
{
    public class JudicialScrivenerDescription
    {
        //必要項目リスト
        private XElement xmlLinqData;
        /// <summary>
        /// Only ParseXml fills this, from BasicInfo. No Append method writes it:
        /// AppendCertificateDescriptionElement takes its UserId from the CertificateDescription
        /// instead.
        /// </summary>
        private string userId;
        /// <summary>
        /// Plain text with no date format applied; AppendListCopy writes it exactly as given.
        /// </summary>
        private string issueDateString;

        private string partyCode;
        private string partyName;
        private string registrationNo;

        private string certificationNo;
        private string lastNameKanji;
        private string firstNameKanji;
        private string lastNameKana;
        private string firstNameKana;
        private string jobLastNameKanji;
        private string jobFirstNameKanji;
        private string jobLastNameKana;
        private string jobFirstNameKana;
        /// <summary>
        /// Null when there was no date or when ParseXml could not parse the BirthDate text; each of
        /// the three date properties then returns an empty string.
        /// </summary>
        private DateTime? birthDate;
        private string address;
        private string postalCode;

        public string UserId { get => userId; set => userId = value; }
        public string IssueDateString { get => issueDateString; set => issueDateString = value; }
        public string PartyCode { get => partyCode; set => partyCode = value; }
        public string PartyName { get => partyName; set => partyName = value; }
        public string RegistrationNo { get => registrationNo; set => registrationNo = value; }
        public string CertificationNo { get => certificationNo; set => certificationNo = value; }
        public string LastNameKanji { get => lastNameKanji; set => lastNameKanji = value; }
        public string FirstNameKanji { get => firstNameKanji; set => firstNameKanji = value; }
        public string LastNameKana { get => lastNameKana; set => lastNameKana = value; }
        public string FirstNameKana { get => firstNameKana; set => firstNameKana = value; }
        public string JobLastNameKanji { get => jobLastNameKanji; set => jobLastNameKanji = value; }
        public string JobFirstNameKanji { get => jobFirstNameKanji; set => jobFirstNameKanji = value; }
        public string JobLastNameKana { get => jobLastNameKana; set => jobLastNameKana = value; }
        public string JobFirstNameKana { get => jobFirstNameKana; set => jobFirstNameKana = value; }
        public DateTime? BirthDate { get => birthDate; set => birthDate = value; }
        public string PostalCode { get => postalCode; set => postalCode = value; }
        public string Address { get => address; set => address = value; }

        /// <summary>
        /// Display form only; the XML writers use the raw postalCode instead.
        /// </summary>
        public string PostalCodeView
        {
            get
            {
                string postalCodeFormatted = string.Empty;
                // A null postalCode makes the lifted comparison false, so a null code and a code
                // shorter than three characters both give an empty string rather than an
                // exception.
                if (postalCode?.Length >= 3)
                {
                    // The hyphen goes after the third character, so "1234567" becomes "123-4567".
                    // Whatever follows is kept as it is, so "123" becomes "123-".
                    postalCodeFormatted = this.postalCode?.Insert(3, "-");
                }
                return postalCodeFormatted;
            }
        }
        public string FullNameKanji
        {
            get
            {
                return string.Format("{0}　{1}", this.lastNameKanji, this.firstNameKanji);
            }
        }

        public string FullNameKanjiKana
        {
            get
            {
                return string.Format("{0}　{1}（{2} {3}）", this.lastNameKanji, this.firstNameKanji,this.lastNameKana,this.firstNameKana);
            }
        }

        public string JobFullNameKanjiKana
        {
            get
            {
                var jobFullName = string.Empty;
                // Only the two kanji parts are checked. If they are set but the kana are empty,
                // the result still ends in a pair of parentheses holding only a space.
                if (!string.IsNullOrEmpty(jobLastNameKanji) && !string.IsNullOrEmpty(jobFirstNameKanji))
                {
                    jobFullName = string.Format("{0}　{1}（{2} {3}）", this.jobLastNameKanji, this.jobFirstNameKanji, this.jobLastNameKana, this.jobFirstNameKana);
                }
                return jobFullName;
            }
        }

        public string BirthDateString
        {
            get
            {
                if (this.birthDate.HasValue)
                {
                    // Zero-padded, so a month of 4 and a day of 5 end as "04" and "05". In a
                    // custom format the "/" is replaced by the current culture's date separator.
                    return this.birthDate.Value.ToString("yyyy/MM/dd");
                }
                return string.Empty;
            }
        }

        public string BirthDateXmlString
        {
            get
            {
                if (this.birthDate.HasValue)
                {
                    // The dash form, which AppendListCopy and AppendApplicantInfoElement write
                    // into their BirthDate elements.
                    return this.birthDate.Value.ToString("yyyy-MM-dd");
                }
                return string.Empty;
            }
        }

        //yyyy年M月d日
        public string BirthDateKanjiString
        {
            get
            {
                if (this.birthDate.HasValue)
                {
                    // No zero padding, with kanji unit markers, so a month of 4 and a day of 5
                    // give "4月5日".
                    return this.birthDate.Value.ToString("yyyy年M月d日");
                }
                return string.Empty;
            }
        }

        #region xml

        /// <summary>
        /// CFex XMLをパース
        /// </summary>
        /// <returns>正常終了：true 異常終了：false</returns>
        public bool ParseXml(string xmlString)
        {
            // The method returns true only after every field has been read. Any failure, including
            // malformed XML, comes out as an exception rather than a false result.
            try
            {
                // Malformed input throws here, before any field changes.
                var linqData = XElement.Parse(xmlString);

                // This is stored before any field is read. If a later read throws, it still holds
                // the parsed tree, while the fields are left partly updated.
                this.xmlLinqData = linqData;

                //Apply/Certificate/Description/BasicInfo/UserId
                var userIdList = from item in linqData.Elements("Apply").Elements("Certificate").Elements("Description").Elements("BasicInfo")
                                 select item.Element("UserId").Value;
                // Single throws unless exactly one BasicInfo matches, and .Value throws a
                // NullReferenceException if that BasicInfo has no UserId child.
                this.userId = userIdList.Single();

                // This query is deferred and runs again for each field below. Every Single
                // requires exactly one ListCopy/Person, so a document with a second Person fails
                // the whole parse.
                var personItemList = from item in linqData.Elements("ListCopy").Elements("Person")
                                     select item;

                var partyCodeItemList = from item in personItemList
                                        select item.Element("PartyCode").Value;
                // Each field below follows the same rule: a missing child element throws at
                // .Value, and an empty element yields "".
                this.partyCode = partyCodeItemList.Single();

                var partyNameItemList = from item in personItemList
                                        select item.Element("PartyName").Value;
                this.partyName = partyNameItemList.Single();

                var registrationNoItemList = from item in personItemList
                                             select item.Element("RegistrationNo").Value;
                this.registrationNo = registrationNoItemList.Single();

                var certificationNoItemList = from item in personItemList
                                              select item.Element("CertificationNo").Value;
                this.certificationNo = certificationNoItemList.Single();

                var lastNameKanjiList = from item in personItemList
                                        select item.Element("LastNameKanji").Value;
                this.lastNameKanji = lastNameKanjiList.Single();

                var firstNameKanjiList = from item in personItemList
                                         select item.Element("FirstNameKanji").Value;
                this.firstNameKanji = firstNameKanjiList.Single();

                var lastNameKanaList = from item in personItemList
                                       select item.Element("LastNameKana").Value;
                this.lastNameKana = lastNameKanaList.Single();

                var firstNameKanaList = from item in personItemList
                                        select item.Element("FirstNameKana").Value;
                this.firstNameKana = firstNameKanaList.Single();

                var jobLastNameKanjiList = from item in personItemList
                                           select item.Element("JobLastNameKanji").Value;
                this.jobLastNameKanji = jobLastNameKanjiList.Single();

                var jobFirstNameKanjiList = from item in personItemList
                                            select item.Element("JobFirstNameKanji").Value;
                this.jobFirstNameKanji = jobFirstNameKanjiList.Single();

                var jobLastNameKanaList = from item in personItemList
                                          select item.Element("JobLastNameKana").Value;
                this.jobLastNameKana = jobLastNameKanaList.Single();

                var jobFirstNameKanaList = from item in personItemList
                                           select item.Element("JobFirstNameKana").Value;
                this.jobFirstNameKana = jobFirstNameKanaList.Single();

                var birthDateList = from item in personItemList
                                    select item.Element("BirthDate").Value;
                DateTime tmpBirthDate;
                // TryParse uses the current culture. A bad or empty date does not stop the parse;
                // it only leaves birthDate null.
                if (DateTime.TryParse(birthDateList.Single(), out tmpBirthDate))
                {
                    this.birthDate = tmpBirthDate;
                }
                else
                {
                    this.birthDate = null;
                }

                var addressList = from item in personItemList
                                  select item.Element("Address").Value;
                // Assigned through the property, which has the same effect as setting the field
                // directly.
                this.Address = addressList.Single();

                var postalCodeList = from item in personItemList
                                     select item.Element("PostalCode").Value;
                this.PostalCode = postalCodeList.Single();

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Appends a new ListCopy to rootElem on every call, so calling it twice gives two ListCopy
        /// siblings. Person's children are written in a fixed order: name parts and party code
        /// without labels, then the labelled fields, then the Evidences block.
        /// </summary>
        public void AppendListCopy(XElement rootElem)
        {
            //書証用申込者情報はGID申込書と、twxベースで作った資料PDFを二箇所埋め込み。
            //資料PDF側は、タイトル部にListCopyが入ってしまう。
            //そのため、name属性によって書証用ListCopyに追加要素を出力する。
            //なお、書証用ListCopyには、基本info情報は不要。

            XElement listCopyElem = new XElement("ListCopy");
            rootElem.Add(listCopyElem);

            XElement personElem = new XElement("Person");
            listCopyElem.Add(personElem);

            //姓
            XElement lastNameKanjiElem = new XElement("LastNameKanji", this.LastNameKanji);
            personElem.Add(lastNameKanjiElem);

            //名
            XElement firstNameKanjiElem = new XElement("FirstNameKanji", this.FirstNameKanji);
            personElem.Add(firstNameKanjiElem);

            //姓カナ
            XElement lastNameKanaElem = new XElement("LastNameKana", this.LastNameKana);
            personElem.Add(lastNameKanaElem);

            //名カナ
            XElement firstNameKanaElem = new XElement("FirstNameKana", this.FirstNameKana);
            personElem.Add(firstNameKanaElem);

            //職務上姓
            XElement jobLastNameKanjiElem = new XElement("JobLastNameKanji", this.JobLastNameKanji);
            personElem.Add(jobLastNameKanjiElem);

            //職務上名
            XElement jobFirstNameKanjiElem = new XElement("JobFirstNameKanji", this.JobFirstNameKanji);
            personElem.Add(jobFirstNameKanjiElem);

            //職務上姓カナ
            XElement jobLastNameKanaElem = new XElement("JobLastNameKana", this.JobLastNameKana);
            personElem.Add(jobLastNameKanaElem);

            //職務上名カナ
            XElement jobFirstNameKanaElem = new XElement("JobFirstNameKana", this.JobFirstNameKana);
            personElem.Add(jobFirstNameKanaElem);

            //所属会コード
            XElement partyCodeElem = new XElement("PartyCode", this.PartyCode);
            personElem.Add(partyCodeElem);

            //所属会
            XElement partyNameElem = new XElement("PartyName", this.PartyName);
            // From here on each element gets a name attribute holding its Japanese label; the
            // eight elements above carry none.
            XAttribute partyNameElemNameAttr = new XAttribute("name","所属会");
            partyNameElem.Add(partyNameElemNameAttr);
            personElem.Add(partyNameElem);

            //登録番号
            XElement registrationNoElem = new XElement("RegistrationNo", this.RegistrationNo);
            XAttribute registrationNoElemNameAttr = new XAttribute("name", "登録番号");
            registrationNoElem.Add(registrationNoElemNameAttr);
            personElem.Add(registrationNoElem);

            //簡裁訴訟代理等関係業務認定番号
            XElement certificationNoElem = new XElement("CertificationNo", this.CertificationNo);
            XAttribute certificationNoElemNameAttr = new XAttribute("name", "簡裁訴訟代理等関係業務認定番号");
            certificationNoElem.Add(certificationNoElemNameAttr);
            personElem.Add(certificationNoElem);

            //氏名
            XElement fullNameElem = new XElement("FullName", this.FullNameKanjiKana);
            // The value is the combined kanji-and-kana form from FullNameKanjiKana, not the
            // separate parts written above.
            XAttribute fullNameElemNameAttr = new XAttribute("name", "氏名");
            fullNameElem.Add(fullNameElemNameAttr);
            personElem.Add(fullNameElem);

            //職務上の氏名
            XElement jobFullNameElem = new XElement("JobFullName", this.JobFullNameKanjiKana);
            // JobFullNameKanjiKana is empty when either job kanji part is missing, but the element
            // is still written, with empty content.
            XAttribute jobFullNameNameAttr = new XAttribute("name", "職務上の氏名");
            jobFullNameElem.Add(jobFullNameNameAttr);
            personElem.Add(jobFullNameElem);

            //生年月日
            XElement birthDateElem = new XElement("BirthDate", this.BirthDateXmlString);
            // Uses the dash form; with no birth date the element is written empty.
            XAttribute birthDateNameAttr = new XAttribute("name", "生年月日");
            birthDateElem.Add(birthDateNameAttr);
            personElem.Add(birthDateElem);

            //自宅住所
            XElement addressElem = new XElement("Address", this.Address);
            XAttribute addressNameAttr = new XAttribute("name", "自宅住所");
            addressElem.Add(addressNameAttr);
            personElem.Add(addressElem);

            //EvidencesReceiveContainer
            XElement evidencesElem = new XElement("Evidences");
            // The Evidence lines keep this order: issue date, fixed register statement, then a
            // fixed text string. If IssueDateString is unset, the first line ends right after the
            // colon.
            XElement issueDateElem = new XElement("Evidence",
                string.Format("発行日：{0}", this.IssueDateString));
            evidencesElem.Add(issueDateElem);
            XElement licenceElem = new XElement("Evidence",
                "この写しは、司法書士名簿の登録事項の一部であることを証します。");
            evidencesElem.Add(licenceElem);

            //cyranex
            XElement notificationOrganizationElem = new XElement("Evidence",
                "cyranex");
            evidencesElem.Add(notificationOrganizationElem);

            // Evidences is added last, after all the person fields.
            personElem.Add(evidencesElem);
        }

        /// <summary>
        /// Does nothing when certDesc is null. Otherwise it adds a Certificate holding a
        /// Description (BasicInfo and ExtensionInfo) and a Purposes list. When applyElem is the
        /// root's Apply child, the UserId ends up at the path ParseXml reads.
        /// </summary>
        public void AppendCertificateDescriptionElement(XElement applyElem, CertificateDescription certDesc)
        {
            if (certDesc != null)
            {
                //【電子証明書の記載事項】
                XElement certificateElem = new XElement("Certificate");
                applyElem.Add(certificateElem);
                XElement descriptionElem = new XElement("Description");
                XAttribute descriptionAttrName = new XAttribute("name", "【電子証明書の記載事項】");
                descriptionElem.Add(descriptionAttrName);
                certificateElem.Add(descriptionElem);

                XElement basicInfoElem = new XElement("BasicInfo");
                descriptionElem.Add(basicInfoElem);

                //ユーザー・アカウントネーム
                var userIdElem = new XElement("UserId", certDesc.BasicInfoUserId);
                XAttribute userIdAttrName = new XAttribute("name", "ユーザー");
                userIdElem.Add(userIdAttrName);
                basicInfoElem.Add(userIdElem);

                //氏名（ローマ字）
                XElement fullNameRomajiElem = new XElement("FullNameRomaji", certDesc.BasicInfoNameRomaji);
                XAttribute fullNameRomajiAttrName = new XAttribute("name", "氏名（ローマ字）");
                fullNameRomajiElem.Add(fullNameRomajiAttrName);
                basicInfoElem.Add(fullNameRomajiElem);

                XElement extensionInfoElem = new XElement("ExtensionInfo");
                descriptionElem.Add(extensionInfoElem);

                //氏名（漢字）
                XElement fullNameKanjiElem = new XElement("FullNameKanji", certDesc.ExtensionInfoNameKanji);
                // Unlike its siblings, this element gets no name attribute.
                extensionInfoElem.Add(fullNameKanjiElem);

                //認定番号
                XElement certificationNumberElem = new XElement("CertificationNumber", certDesc.CertificationNumber);
                XAttribute certificationNumberAttrName = new XAttribute("name", "簡裁訴訟代理等関係業務認定番号");
                certificationNumberElem.Add(certificationNumberAttrName);
                extensionInfoElem.Add(certificationNumberElem);

                //【電子証明書の用途】
                XElement purposesElem = new XElement("Purposes");
                XAttribute purposesAttrName = new XAttribute("name", "【電子証明書の用途】");
                purposesElem.Add(purposesAttrName);
                certificateElem.Add(purposesElem);
                // Two fixed purpose lines, written in this order on every call.
                XElement purposeElem = new XElement("Purpose",
                    "司法書士による官公庁に対する電子的な申請および届出等の手続き");
                purposesElem.Add(purposeElem);
                XElement purposeElem2 = new XElement("Purpose",
                    "司法書士が職務上作成する電子文書等への電子署名");
                purposesElem.Add(purposeElem2);
            }
        }

        /// <summary>
        /// Always appends ApplicantInfo, with no null check. It uses this object's kanji name,
        /// dash-form birth date, address and postal code.
        /// </summary>
        public void AppendApplicantInfoElement(XElement applyElem, CertificateDescription certDesc)
        {
            //【申込者情報】
            XElement applicantInfoElem = new XElement("ApplicantInfo");
            XAttribute descriptionAttrName = new XAttribute("name", "【申込者情報】");
            applicantInfoElem.Add(descriptionAttrName);
            applyElem.Add(applicantInfoElem);

            //氏名（漢字） ※twxには漢字氏名は存在しないのでfullNameを登録する
            XElement fullNameKanjiElem = new XElement("FullNameKanji", this.FullNameKanji);
            XAttribute fullNameAttrName = new XAttribute("name", "氏名");
            fullNameKanjiElem.Add(fullNameAttrName);
            applicantInfoElem.Add(fullNameKanjiElem);

            //生年月日
            XElement birthDateElem = new XElement("BirthDate", this.BirthDateXmlString);
            XAttribute birthDateAttrName = new XAttribute("name", "生年月日");
            birthDateElem.Add(birthDateAttrName);
            applicantInfoElem.Add(birthDateElem);

            //自宅住所
            XElement addressElem = new XElement("Address", this.Address);
            XAttribute addressAttrName = new XAttribute("name", "自宅住所");
            addressElem.Add(addressAttrName);
            applicantInfoElem.Add(addressElem);

            //自宅郵便番号
            XElement postalCodeElem = new XElement("PostalCode",this.PostalCode);
            // The stored postal code is written as it is, not the hyphenated PostalCodeView.
            XAttribute postalCodeAttrName = new XAttribute("name", "自宅郵便番号");
            postalCodeElem.Add(postalCodeAttrName);
            applicantInfoElem.Add(postalCodeElem);
        }

        /// <summary>
        /// Nothing is written when renewRequiredInfo is null. Otherwise TelephoneNumber,
        /// OfficeName, EmailAddress and RenewContactDescription must all be non-null, because each
        /// is read through .Code and a null one throws a NullReferenceException.
        /// </summary>
        public void AppendRenewElement(XElement applyElem, RenewRequiredInfo renewRequiredInfo)
        {
            if (renewRequiredInfo != null)
            {
                //【必要事項】
                XElement renewElem = new XElement("Renew");
                applyElem.Add(renewElem);
                XElement requiredInfoElem = new XElement("RequiredInfo");
                XAttribute requiredInfoAttrName = new XAttribute("name", "【必要事項】");
                requiredInfoElem.Add(requiredInfoAttrName);
                renewElem.Add(requiredInfoElem);

                //電話番号
                XElement telephoneNumberElem = new XElement("TelephoneNumber", renewRequiredInfo.TelephoneNumber.Code);
                XAttribute telephoneNumberAttrName = new XAttribute("name", "電話番号");
                telephoneNumberElem.Add(telephoneNumberAttrName);
                requiredInfoElem.Add(telephoneNumberElem);

                //事務所名称
                XElement officeNameElem = new XElement("OfficeName", renewRequiredInfo.OfficeName.Code);
                XAttribute officeNameAttrName = new XAttribute("name", "事務所名称");
                officeNameElem.Add(officeNameAttrName);
                requiredInfoElem.Add(officeNameElem);

                //メールアドレス
                XElement emailAddressElem = new XElement("EmailAddress", renewRequiredInfo.EmailAddress.Code);
                XAttribute emailAddressAttrName = new XAttribute("name", "メールアドレス");
                emailAddressElem.Add(emailAddressAttrName);
                requiredInfoElem.Add(emailAddressElem);

                //連絡事項
                string contactTypeName = renewRequiredInfo.RenewContactTypeGetDisplayName();
                XElement contactTypeElem = new XElement("ContactType", contactTypeName);
                XAttribute contactTypeAttrName = new XAttribute("name", "連絡事項");
                contactTypeElem.Add(contactTypeAttrName);
                requiredInfoElem.Add(contactTypeElem);

                //連絡内容
                XElement contactDescriptionElem = new XElement("ContactDescription", renewRequiredInfo.RenewContactDescription.Code);
                XAttribute contactDescriptionAttrName = new XAttribute("name", "連絡内容");
                contactDescriptionElem.Add(contactDescriptionAttrName);
                requiredInfoElem.Add(contactDescriptionElem);

                // Evidences sits beside RequiredInfo under Renew and holds one fixed agreement
                // statement.
                XElement evidencesElem = new XElement("Evidences");
                renewElem.Add(evidencesElem);
                XElement agreementElem = new XElement("Evidence",
                    "私は証明書ポリシー（CP）、認証運用規定（CPS）、加入者利用規定（司法書士電子証明書）および個人情報の取扱い（個人情報保護方針、各規定における該当条項を含みます）について同意するとともに、本申込書の内容に相違ないことを確認したうえで、セコムパスポートfor G-ID 司法書士電子証明書を申込みます。");
                evidencesElem.Add(agreementElem);
            }
        }
    }
    #endregion
}
