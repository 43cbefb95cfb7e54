/*
 * Holds one diagnostic result as a test type, a status string and an enable flag, exposed through
 * IMainFrameDiagItem on top of Descriptor. The constructor passes its arguments through the
 * property setters, so a null type or status is stored as an empty string and neither getter
 * returns null.
 */
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// MainFrameDiag 結果の一項目を表すクラス
    /// </summary>
    public class MainFrameDiagItem : Descriptor, IMainFrameDiagItem
    {
        /// <summary>
        /// Selfユーザのテストの実施の意思決定をするプロパティ
        /// </summary>
        public bool Enable
        {
            get
            {
                return enable;
            }
            set
            {
                enable = value;
            }
        }

        /// <summary>
        /// テストタイプを指定・取得するプロパティ
        /// </summary>
        public string TestType
        {
            get
            {
                return testType;
            }
            set
            {
                // A null value becomes string.Empty; for example new MainFrameDiagItem(null, "x",
                // true) leaves TestType equal to "".
                testType = (value != null) ? value : string.Empty;
            }
        }

        /// <summary>
        /// テスト結果を指定・取得するプロパティ
        /// </summary>
        public string TestStatus
        {
            get
            {
                return testStatus;
            }
            set
            {
                testStatus = (value != null) ? value : string.Empty;
            }
        }

        #region private fields

        private string testType;
        private string testStatus;

        /// <summary>
        /// Defaults to true, but the only constructor shown always overwrites it with argEnable.
        /// </summary>
        private bool enable = true;

        #endregion // private fields

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="argTestType"></param>
        /// <param name="argResult"></param>
        /// <param name="argEnable"></param>
        public MainFrameDiagItem(string argTestType, string argResult, bool argEnable)
        {
            // Assigning through the properties rather than the fields applies the null-to-empty
            // rule to constructor input as well.
            TestType = argTestType;
            TestStatus = argResult;
            Enable = argEnable;
        }
    }
}
