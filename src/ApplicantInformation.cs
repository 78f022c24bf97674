/*
 * Holds one applicant's kanji full name, optional birth date and address as plain get/set
 * properties with no validation, so any value, null included, is stored as given. The nullable
 * birth date is also exposed as two read-only strings, one for display and one in year-month-day
 * form, and both give an empty string rather than null when no date is set.
 */
using System;

namespace CertificateManagementTool
{
    /// <summary>
    /// 委任者情報クラス
    /// </summary>    
    public class ApplicantInformation
    {
        #region メンバ変数

        /// <summary>
        /// 委任者氏名（漢字）
        /// </summary>
        private string fullNameKanji;

        /// <summary>
        /// 生年月日
        /// </summary>
        private DateTime? birthDate;

        /// <summary>
        /// 住所
        /// </summary>
        private string address;

        #endregion

        #region プロパティ

        /// <summary>
        /// 委任者氏名（漢字） プロパティ
        /// </summary>
        public string FullNameKanji
        {
            get { return fullNameKanji; }
            set { fullNameKanji = value; }
        }

        /// <summary>
        /// 生年月日 プロパティ
        /// </summary>
        public DateTime? BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }

        /// <summary>
        /// 生年月日の文字列形式 プロパティ
        /// </summary>
        public string BirthDateString
        {
            get
            {
                // Formatted with the current culture; the single M and d drop leading zeros,
                // unlike the padded MM and dd in BirthDateXmlString.
                return birthDate.HasValue
                    ? birthDate.Value.ToString( "yyyy年M月d日" )
                    : string.Empty;
            }
        }

        /// <summary>
        /// 生年月日のXML文字列形式 プロパティ
        /// </summary>
        public string BirthDateXmlString
        {
            get
            {
                // Four-digit year and two-digit month and day, the lexical form of an XML Schema
                // date.
                return birthDate.HasValue
                    ? birthDate.Value.ToString( "yyyy-MM-dd" )
                    : string.Empty;
            }
        }

        /// <summary>
        /// 住所 プロパティ
        /// </summary>
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        #endregion
    }
}
