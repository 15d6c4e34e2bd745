/*
 * Holds the settings of six transmitter groups: for each number 1 to 6 a name, a color and a use
 * flag, plus three Hashtables, GroupID, GroupID2 and GroupID3, and two registration flags. The
 * constructor gives every group its default color, while names default to グループ1 to グループ6 and use
 * flags to false. GlobalData.GroupColor reads GroupID to map a transmitter ID to a group number
 * and then picks GroupColor1 to GroupColor6. GetGroupName gives the name for a number. Every other
 * member is a plain get/set pair with no checks.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// Group numbers run from 1 to 6 throughout, matching GetGroupName and the switch in
    /// GlobalData.GroupColor.
    /// </summary>
    public class GroupData
    {
        /// <summary>
        /// グループ名
        /// </summary>
        private string[] m_GroupNames = new string[6];

        /// <summary>
        /// グループ名
        /// </summary>
        public string[] GroupNames
        {
            // A six-slot array whose slots start null; it is separate from GroupName1 to
            // GroupName6, so setting one does not change the other.
            get { return m_GroupNames; }
            set { m_GroupNames = value; }
        }

        /// <summary>
        /// グループ１名
        /// </summary>
        private string m_GroupName1 = "グループ1";

      　/// <summary>
　　 /// グループ１名
　　 /// </summary>
        public string GroupName1
        {
            // GetGroupName(1) returns whatever this field currently holds.
            get { return m_GroupName1; }
            set { m_GroupName1 = value; }
        }

        /// <summary>
        /// グループ１色
        /// </summary>
        private Color m_GroupColor1;

      　/// <summary>
　　 /// グループ１色
　　 /// </summary>
        public Color GroupColor1
        {
            // GlobalData.GroupColor also returns this color for a transmitter missing from GroupID
            // and for any group number outside 1 to 6.
            get { return m_GroupColor1; }
            set { m_GroupColor1 = value; }
        }

        /// <summary>
        /// グループ使用フラグ１
        /// </summary>
        private bool m_GroupUse1 = false;

        /// <summary>
        /// グループ使用フラグ１
        /// </summary>
        public bool GroupUse1
        {
            // Each GroupUse flag starts false; nothing in this class reads them.
            get { return m_GroupUse1; }
            set { m_GroupUse1 = value; }
        }

        /// <summary>
        /// 登録されたグループの番号
        /// </summary>
        private Hashtable m_GroupID = new Hashtable();

       　/// <summary>
　　 /// 登録されたグループの番号
　　 /// </summary>
        public Hashtable GroupID
        {
            // GlobalData.GroupColor looks keys up by the transmitter ID's string form and converts
            // the stored value with Convert.ToInt32, so entries need string keys and numeric
            // values, e.g. "105" mapped to 3.
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        /// <summary>
        /// グループ２名
        /// </summary>
        private string m_GroupName2 = "グループ2";

       　/// <summary>
　　 /// グループ２名
　　 /// </summary>
        public string GroupName2
        {
            get { return m_GroupName2; }
            set { m_GroupName2 = value; }
        }

        /// <summary>
        /// グループ使用フラグ２
        /// </summary>
        private bool m_GroupUse2 = false;

       　/// <summary>
　　 /// グループ使用フラグ２
　　 /// </summary>
        public bool GroupUse2
        {
            get { return m_GroupUse2; }
            set { m_GroupUse2 = value; }
        }

        /// <summary>
        /// 登録されたグループの番号
        /// </summary>
        private Hashtable m_GroupID2 = new Hashtable();

       　/// <summary>
　　 /// 登録されたグループの番号
　　 /// </summary>
        public Hashtable GroupID2
        {
            // GroupID2 and GroupID3 start empty like GroupID; nothing here reads them, and groups
            // 4 to 6 have no such table.
            get { return m_GroupID2; }
            set { m_GroupID2 = value; }
        }

        /// <summary>
        /// グループ２色
        /// </summary>
        private Color m_GroupColor2;

      　/// <summary>
　　 /// グループ２色
　　 /// </summary>
        public Color GroupColor2
        {
            get { return m_GroupColor2; }
            set { m_GroupColor2 = value; }
        }

        /// <summary>
        /// グループ３名
        /// </summary>
        private string m_GroupName3 = "グループ3";

       　/// <summary>
　　 /// グループ３名
　　 /// </summary>
        public string GroupName3
        {
            get { return m_GroupName3; }
            set { m_GroupName3 = value; }
        }

        /// <summary>
        /// グループ３色
        /// </summary>
        private Color m_GroupColor3;

       　/// <summary>
　　 /// グループ３色
　　 /// </summary>
        public Color GroupColor3
        {
            get { return m_GroupColor3; }
            set { m_GroupColor3 = value; }
        }

        /// <summary>
        /// グループ使用フラグ３
        /// </summary>
        private bool m_GroupUse3 = false;

      　/// <summary>
　　 /// グループ使用フラグ３
　　 /// </summary>
        public bool GroupUse3
        {
            get { return m_GroupUse3; }
            set { m_GroupUse3 = value; }
        }

        /// <summary>
        /// 登録されたグループの番号
        /// </summary>
        private Hashtable m_GroupID3 = new Hashtable();

       　/// <summary>
　　 /// 登録されたグループの番号
　　 /// </summary>
        public Hashtable GroupID3
        {
            get { return m_GroupID3; }
            set { m_GroupID3 = value; }
        }

        /// <summary>
        /// グループ４名
        /// </summary>
        private string m_GroupName4 = "グループ4";

       　/// <summary>
　　 /// グループ４名
　　 /// </summary>
        public string GroupName4
        {
            get { return m_GroupName4; }
            set { m_GroupName4 = value; }
        }

        /// <summary>
        /// グループ４色
        /// </summary>
        private Color m_GroupColor4;

       　/// <summary>
　　 /// グループ４色
　　 /// </summary>
        public Color GroupColor4
        {
            get { return m_GroupColor4; }
            set { m_GroupColor4 = value; }
        }

        /// <summary>
        /// グループ使用フラグ４
        /// </summary>
        private bool m_GroupUse4 = false;

       　/// <summary>
　　 /// グループ使用フラグ４
　　 /// </summary>
        public bool GroupUse4
        {
            get { return m_GroupUse4; }
            set { m_GroupUse4 = value; }
        }

        /// <summary>
        /// グループ５名
        /// </summary>
        private string m_GroupName5 = "グループ5";

       　/// <summary>
　　 /// グループ５名
　　 /// </summary>
        public string GroupName5
        {
            get { return m_GroupName5; }
            set { m_GroupName5 = value; }
        }

        /// <summary>
        /// グループ５色
        /// </summary>
        private Color m_GroupColor5;

       　/// <summary>
　　 /// グループ５色
　　 /// </summary>
        public Color GroupColor5
        {
            get { return m_GroupColor5; }
            set { m_GroupColor5 = value; }
        }

        /// <summary>
        /// グループ使用フラグ５
        /// </summary>
        private bool m_GroupUse5 = false;

       　/// <summary>
　　 /// グループ使用フラグ５
　　 /// </summary>
        public bool GroupUse5
        {
            get { return m_GroupUse5; }
            set { m_GroupUse5 = value; }
        }

        /// <summary>
        /// グループ６名
        /// </summary>
        private string m_GroupName6 = "グループ6";

       　/// <summary>
　　 /// グループ６名
　　 /// </summary>
        public string GroupName6
        {
            get { return m_GroupName6; }
            set { m_GroupName6 = value; }
        }

        /// <summary>
        /// グループ６色
        /// </summary>
        private Color m_GroupColor6;

       　/// <summary>
　　 /// グループ６色
　　 /// </summary>
        public Color GroupColor6
        {
            get { return m_GroupColor6; }
            set { m_GroupColor6 = value; }
        }

        /// <summary>
        /// グループ使用フラグ６
        /// </summary>
        private bool m_GroupUse6 = false;

        /// <summary>
        /// グループ使用フラグ６
        /// </summary>
        public bool GroupUse6
        {
            get { return m_GroupUse6; }
            set { m_GroupUse6 = value; }
        }

        /// <summary>
        /// 登録済みフラグ
        /// </summary>
        private bool m_reg = false;

       　/// <summary>
　　 /// 登録済みフラグ
　　 /// </summary>
        public bool Reg
        {
            // Reg and NoReg are independent flags, both false at first; nothing here prevents both
            // from being true.
            get { return m_reg; }
            set { m_reg = value; }
        }

        /// <summary>
        /// 未登録フラグ
        /// </summary>
        private bool m_noreg = false;

        /// <summary>
        /// 未登録フラグ
        /// </summary>
        public bool NoReg
        {
            get { return m_noreg; }
            set { m_noreg = value; }
        }

      　/// <summary>
　　 /// コンストラクタ
　　 /// </summary>
        public GroupData()
        {
            // 初期値：登録済みグループのレコードの色
            m_GroupColor1 = Color.FromArgb(255, 224, 192);
            // FromArgb with three arguments sets alpha to 255, so every default color is fully
            // opaque, and each group gets a different RGB value.
            m_GroupColor2 = Color.FromArgb(192, 255, 255);
            m_GroupColor3 = Color.FromArgb(192, 192, 255);
            m_GroupColor4 = Color.FromArgb(255, 192, 192);
            m_GroupColor5 = Color.FromArgb(255, 192, 255);
            m_GroupColor6 = Color.FromArgb(255, 255, 192);

        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public GroupData Clone()
        {
            // Shallow copy: names, colors and flags are copied, but GroupNames and the three
            // Hashtables are shared, so adding an entry to the clone's GroupID also changes the
            // original's.
            return (GroupData)this.MemberwiseClone();
        }

       　/// <summary>
　　 /// グループ名取得
　　 /// </summary>
　　 /// <param name="groupno"></param>
　　 /// <returns></returns>
        public string GetGroupName(int groupno)
        {
            // Example: GetGroupName(2) returns GroupName2, which is グループ2 until renamed; 0, 7 or
            // any other number gives an empty string, not null.
            switch (groupno)
            {
                case 1:
                    return m_GroupName1;
                case 2:
                    return m_GroupName2;
                case 3:
                    return m_GroupName3;
                case 4:
                    return m_GroupName4;
                case 5:
                    return m_GroupName5;
                case 6:
                    return m_GroupName6;
                default:
                    return string.Empty;
            }
        }
    }
}
