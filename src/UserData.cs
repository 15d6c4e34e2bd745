/*
 * Holds one user account: ID, full name, comment, password text, picture number, authority name,
 * an input count, the password creation date and four access flags. Properties store values
 * without checks, and Clone returns a field-by-field copy.
 */
namespace AnalysisMD
{
    public class UserData
    {
        private string m_userid = string.Empty;          //ユーザーID
        private string m_fullname = string.Empty;        //氏名
        private string m_Comment = string.Empty;         //コメント
        private string m_passward = string.Empty;        //パスワード
        /// <summary>
        /// Starts at 1; being a byte, it ranges from 0 to 255.
        /// </summary>
        private byte m_picture = 1;               //ピクチャー番号
        /// <summary>
        /// New users default to this authority name and to every access flag set to true.
        /// </summary>
        private string m_Auth = "管理者";              //権限
        /// <summary>
        /// A byte starting at 0; any counting happens outside this class.
        /// </summary>
        private byte m_InputNum;                  //入力回数
        /// <summary>
        /// Stays DateTime.MinValue until assigned.
        /// </summary>
        private System.DateTime m_dtcreatepass;           //パスワード作成日
        private bool m_isHighLevel = true;        //上層アクセス
        private bool m_isMiddleLevel = true;      //中層アクセス
        private bool m_isLowLevel = true;         //末端アクセス
        private bool m_isAuthor = true;           //権限

        public string UserID
        {
            get
            {
                return m_userid;
            }

            set
            {
                m_userid = value;
            }
        }

        public string FullName
        {
            get
            {
                return m_fullname;
            }

            set
            {
                m_fullname = value;
            }
        }

        public string Comment
        {
            get
            {
                return m_Comment;
            }

            set
            {
                m_Comment = value;
            }
        }

        public string Passward
        {
            get
            {
                // Returned exactly as stored.
                return m_passward;
            }

            set
            {
                m_passward = value;
            }
        }

        public byte Picture
        {
            get
            {
                return m_picture;
            }

            set
            {
                m_picture = value;
            }
        }

        public string Auth
        {
            get
            {
                return m_Auth;
            }

            set
            {
                m_Auth = value;
            }
        }

        public byte InputNum
        {
            get
            {
                return m_InputNum;
            }

            set
            {
                m_InputNum = value;
            }
        }

        public System.DateTime DtCreatePass
        {
            get
            {
                return m_dtcreatepass;
            }

            set
            {
                m_dtcreatepass = value;
            }
        }

        public bool IsHighLevel
        {
            get
            {
                return m_isHighLevel;
            }

            set
            {
                m_isHighLevel = value;
            }
        }

        public bool IsMiddleLevel
        {
            get
            {
                return m_isMiddleLevel;
            }

            set
            {
                m_isMiddleLevel = value;
            }
        }

        public bool IsLowLevel
        {
            get
            {
                return m_isLowLevel;
            }

            set
            {
                m_isLowLevel = value;
            }
        }

        public bool IsAuthor
        {
            get
            {
                return m_isAuthor;
            }

            set
            {
                m_isAuthor = value;
            }
        }

        public UserData Clone()
        {
            // MemberwiseClone is enough because the fields are strings, bytes, a DateTime and
            // bools. None of them can be changed in place, so edits to the clone never reach the
            // original.
            return (UserData)MemberwiseClone();
        }
    }
}
