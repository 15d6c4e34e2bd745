namespace AnalysisMD
{
    /// <summary>
    /// Mail alert options: one address switch, one flag per group 1 to 6, and the missing log data
    /// alert. The backing fields are public, so they can be set without going through the
    /// properties.
    /// </summary>
    public class MailSetting
    {
       　/// <summary>
　　 /// 宛先を使用するか
　　 /// </summary>
        public bool m_IsSendAddress = false;

      　/// <summary>
　　 /// 宛先を使用するか
　　 /// </summary>
        public bool IsSendAddress
        {
            get { return m_IsSendAddress; }
            set { m_IsSendAddress = value; }
        }

        /// <summary>
        /// 宛先
        /// </summary>
        public string m_SendAddress = string.Empty;

      　/// <summary>
　　 /// 宛先
　　 /// </summary>
        public string SendAddress
        {
            get { return m_SendAddress; }
            set { m_SendAddress = value; }
        }


        /// <summary>
        /// グループ1にメールを送るか
        /// </summary>
        public bool m_Group1 = false;

       　/// <summary>
　　 /// グループ1にメールを送るか
　　 /// </summary>
        public bool IsGroup1
        {
            get { return m_Group1; }
            set { m_Group1 = value; }
        }

        /// <summary>
        /// グループ2にメールを送るか
        /// </summary>
        public bool m_Group2 = false;

      　/// <summary>
　　 /// グループ2にメールを送るか
　　 /// </summary>
        public bool IsGroup2
        {
            get { return m_Group2; }
            set { m_Group2 = value; }
        }

        /// <summary>
        /// グループ3にメールを送るか
        /// </summary>
        public bool m_Group3 = false;

       　/// <summary>
　　 /// グループ3にメールを送るか
　　 /// </summary>
        public bool IsGroup3
        {
            get { return m_Group3; }
            set { m_Group3 = value; }
        }

        /// <summary>
        /// グループ4にメールを送るか
        /// </summary>
        public bool m_Group4 = false;

       　/// <summary>
　　 /// グループ4にメールを送るか
　　 /// </summary>
        public bool IsGroup4
        {
            get { return m_Group4; }
            set { m_Group4 = value; }
        }

        /// <summary>
        /// グループ5にメールを送るか
        /// </summary>
        public bool m_Group5 = false;

       　/// <summary>
　　 /// グループ5にメールを送るか
　　 /// </summary>
        public bool IsGroup5
        {
            get { return m_Group5; }
            set { m_Group5 = value; }
        }

        /// <summary>
        ///グループ6にメールを送るか
        /// </summary>
        public bool m_Group6 = false;

       　/// <summary>
　　 /// グループ6にメールを送るか
　　 /// </summary>
        public bool IsGroup6
        {
            get { return m_Group6; }
            set { m_Group6 = value; }
        }

        /// <summary>
        /// ログデータ欠如の警報メールを送るか
        /// </summary>
        public bool m_isLossLogDataMail = false;

       　/// <summary>
　　 /// ログデータ欠如の警報メールを送るか
　　 /// </summary>
        public bool IsLossLogDataMail
        {
            get { return m_isLossLogDataMail; }
            set {m_isLossLogDataMail = value;}
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public MailSetting Clone()
        {
            // MemberwiseClone copies every field here as it stands, since they are all bools and
            // strings. Any reference field added later would be shared between the copy and the
            // original.
            return (MailSetting)this.MemberwiseClone(); //Copyコンストラクタが必要な場合はMemberwiseCloneは使用不可
        }
    }
}
