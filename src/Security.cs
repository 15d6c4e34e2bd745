/*
 * Holds one set of security settings: password, user-lock and timeout numbers, a user-ID display
 * flag, and four level labels, each paired with an on/off flag. Every member is a plain get/set
 * property over a private field with a default value, so instances carry state only and apply no
 * rules. Clone lets callers copy a whole settings set in one step.
 */
using System;

namespace AnalysisMD
{
    public class Security : IDisposable
    {
        /// <summary>
        /// Neither this setter nor any below checks ranges, so any int, including zero or a
        /// negative, is stored as given and callers must validate it.
        /// </summary>
        private int m_PassPeriod = 60;// with int
        public int PassPeriod
        {
            get { return m_PassPeriod; }
            set { m_PassPeriod = value; }
        }

        private int m_PassHistory = 24;// with int
        public int PassHistory
        {
            get { return m_PassHistory; }
            set { m_PassHistory = value; }
        }

        private int m_TimeOut = 30;// with int
        public int TimeOut
        {
            get { return m_TimeOut; }
            set { m_TimeOut = value; }
        }

        /// <summary>
        /// There is no initializer here, so this starts at 0, as does m_PassComplexity below.
        /// </summary>
        private int m_UserLockNum;// with int
        public int UserLockNum
        {
            get { return m_UserLockNum; }
            set { m_UserLockNum = value; }
        }

        private int m_UserLockPeriod = 60;// with int
        public int UserLockPeriod
        {
            get { return m_UserLockPeriod; }
            set { m_UserLockPeriod = value; }
        }

        private int m_UserHistory = 24;// with int
        public int UserHistory
        {
            get { return m_UserHistory; }
            set { m_UserHistory = value; }
        }

        private int m_PassNum = 8;// with int
        public int PassNum
        {
            get { return m_PassNum; }
            set { m_PassNum = value; }
        }

        private int m_PassComplexity;// with int
        public int PassComplexity
        {
            get { return m_PassComplexity; }
            set { m_PassComplexity = value; }
        }

        private bool m_IsUserIDView = true;// with bool
        public bool IsUserIDView
        {
            get { return m_IsUserIDView; }
            set { m_IsUserIDView = value; }
        }

        /// <summary>
        /// Each of the four label strings is followed by its own bool flag; nothing ties a label to
        /// its flag, so setting one leaves the other unchanged.
        /// </summary>
        private string m_HighLevel = "承認";// with string
        public string HighLevel
        {
            get { return m_HighLevel; }
            set { m_HighLevel = value; }
        }

        private bool m_isHighLevel = true;// with bool
        public bool IsHighLevel
        {
            get { return m_isHighLevel; }
            set { m_isHighLevel = value; }
        }

        private string m_MiddleLevel = "検認";// with string
        public string MiddleLevel
        {
            get { return m_MiddleLevel; }
            set { m_MiddleLevel = value; }
        }

        private bool m_isMiddleLevel = true;// with bool
        public bool IsMiddleLevel
        {
            get { return m_isMiddleLevel; }
            set { m_isMiddleLevel = value; }
        }

        private string m_LowLevel = "検印";// with string
        public string LowLevel
        {
            get { return m_LowLevel; }
            set { m_LowLevel = value; }
        }

        private bool m_isLowLevel = true;// with bool
        public bool IsLowLevel
        {
            get { return m_isLowLevel; }
            set { m_isLowLevel = value; }
        }

        private string m_Author = "作成";// with string
        public string Author
        {
            get { return m_Author; }
            set { m_Author = value; }
        }

        private bool m_isAuthor = true;// with bool
        public bool IsAuthor
        {
            get { return m_isAuthor; }
            set { m_isAuthor = value; }
        }

        /// <summary>
        /// There is nothing to release, since every field is an int, bool or string.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, but because every field is an int, bool or
        /// immutable string, setting a property on the clone never changes the original.
        /// </summary>
        public Security Clone() { return (Security)MemberwiseClone(); }
    }
}
