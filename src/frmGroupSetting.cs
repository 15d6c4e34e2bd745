/*
 * Edits the names and colours of six groups and which group each transmitter belongs to, then
 * saves them either through p_MDBopr and the database or through SettingData, depending on
 * m_data.UseDB. Load fills a working copy m_group, the six name boxes, the six colour buttons and
 * one grid row per transmitter row in m_data.PC.TbTrn. UpdateGroupItems keeps the grid's group
 * choices matched to the name boxes. btnSave_Click copies the screen back into m_group, the
 * transmitter rows and the terminal nodes, persists it, and then makes it the shared m_data.Group.
 * m_changed records unsaved edits so that closing can ask for confirmation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace AnalysisMD
{
    /// <summary>
    /// グループ設定(6グループの名称・色と送信器の所属)
    /// 保存後はMenuUpdate(Group)でメニューのデータをこの画面のデータに置き換える
    /// </summary>
    public partial class frmGroupSetting : ctl.ChildForm
    {
        /// <summary>
        /// Working copy that is edited while the form is open; it replaces m_data.Group only on
        /// save.
        /// </summary>
        private GroupData m_group;
        /// <summary>
        /// Index 0–5 holds group 1–6, the same order that colGroup.Items uses.
        /// </summary>
        private ExTextBox[] m_names;
        private Button[] m_colors;
        private bool m_changed = false;

        public frmGroupSetting()
        {
            InitializeComponent();
        }

        #region Load・Closing
        private void frmGroupSetting_Load(object sender, EventArgs e)
        {
            m_msg.p_Ownerform = this;
            m_names = new ExTextBox[] { txtGroupName1, txtGroupName2, txtGroupName3, txtGroupName4, txtGroupName5, txtGroupName6 };
            m_colors = new Button[] { btnColor1, btnColor2, btnColor3, btnColor4, btnColor5, btnColor6 };

            // Giving m_group its own Hashtable means the ID writes in btnSave_Click change only
            // this copy until it is assigned back to m_data.Group.
            m_group = m_data.Group.Clone();
            m_group.GroupID = (Hashtable)m_data.Group.GroupID.Clone();
            // With SQL Server, names and colours come from the database and override the copied
            // values, while GroupID stays as copied from m_data.Group.
            if (m_data.UseDB == GlobalData.SQLSERVER)
            {
                DataBaseData db = new DataBaseData();
                db.p_pc = m_data.PC;
                db.p_Instance = m_data.Instance;
                p_MDBopr.GetGroupData(db);
                GroupData read = db.p_Group;
                m_group.GroupName1 = read.GroupName1; m_group.GroupColor1 = read.GroupColor1;
                m_group.GroupName2 = read.GroupName2; m_group.GroupColor2 = read.GroupColor2;
                m_group.GroupName3 = read.GroupName3; m_group.GroupColor3 = read.GroupColor3;
                m_group.GroupName4 = read.GroupName4; m_group.GroupColor4 = read.GroupColor4;
                m_group.GroupName5 = read.GroupName5; m_group.GroupColor5 = read.GroupColor5;
                m_group.GroupName6 = read.GroupName6; m_group.GroupColor6 = read.GroupColor6;
            }
            Color[] colors = { m_group.GroupColor1, m_group.GroupColor2, m_group.GroupColor3, m_group.GroupColor4, m_group.GroupColor5, m_group.GroupColor6 };
            for (int i = 0; i < 6; i++)
            {
                // GetGroupName is 1-based, so box i shows group i+1.
                m_names[i].Text = m_group.GetGroupName(i + 1);
                m_colors[i].BackColor = colors[i];
            }
            // The combo items must exist before the grid rows below are added, because each row's
            // cell value is taken from colGroup.Items.
            UpdateGroupItems();

            // A group number outside 1–6 is shown as the first choice, so 0 maps to item 0 and 3
            // maps to item 2.
            foreach (ds.dsLogData.送信器設定Row row in m_data.PC.TbTrn.Rows)
            {
                int group = row.グループ番号;
                // The ID is shown in hex (255 becomes "FF"), and a null name is shown as empty.
                dgvGroup.Rows.Add(row.送信器ID.ToString("X"), row["送信器名称"] == DBNull.Value ? string.Empty : row.送信器名称,
                    colGroup.Items[(group >= 1 && group <= 6) ? group - 1 : 0]);
                // The bound row is kept on the grid row so that save can write the chosen group
                // back to it.
                dgvGroup.Rows[dgvGroup.Rows.Count - 1].Tag = row;
            }
            // Filling the name boxes fires TextChanged, which sets m_changed, so the flag is
            // cleared only after loading has finished.
            m_changed = false;
        }

        private void frmGroupSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled unless the user answers Yes to the unsaved-changes prompt.
            if (m_changed && m_msg.MessageShow(Message.Select.GroupChange) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region イベント
        private void txtGroupName_TextChanged(object sender, EventArgs e)
        {
            // TextChanged can fire before Load has built m_names, for example while the designer
            // sets Text.
            if (m_names == null)
            {
                return;
            }
            UpdateGroupItems();
            m_changed = true;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            colorDialog1.Color = btn.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                btn.BackColor = colorDialog1.Color;
                m_changed = true;
            }
        }

        private void dgvGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            m_changed = true;
        }

        private void dgvGroup_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on the dirty event makes a combo selection raise CellValueChanged at
            // once, instead of only when the cell loses focus.
            if (dgvGroup.IsCurrentCellDirty)
            {
                dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_group.GroupName1 = m_names[0].Text; m_group.GroupColor1 = m_colors[0].BackColor;
            m_group.GroupName2 = m_names[1].Text; m_group.GroupColor2 = m_colors[1].BackColor;
            m_group.GroupName3 = m_names[2].Text; m_group.GroupColor3 = m_colors[2].BackColor;
            m_group.GroupName4 = m_names[3].Text; m_group.GroupColor4 = m_colors[3].BackColor;
            m_group.GroupName5 = m_names[4].Text; m_group.GroupColor5 = m_colors[4].BackColor;
            m_group.GroupName6 = m_names[5].Text; m_group.GroupColor6 = m_colors[5].BackColor;
            foreach (DataGridViewRow r in dgvGroup.Rows)
            {
                ds.dsLogData.送信器設定Row row = (ds.dsLogData.送信器設定Row)r.Tag;
                // A cell value not found in Items gives -1 + 1 = 0 and the row is skipped, while
                // "グループ3" at index 2 gives 3. When two groups share a name, IndexOf returns the
                // lower index.
                int group = colGroup.Items.IndexOf(r.Cells[2].Value) + 1;
                if (group < 1)
                {
                    continue;
                }
                row.グループ番号 = (byte)group;
                // GroupID is keyed by the decimal ID string, so ID 255 is stored under "255" and
                // not under the hex "FF" shown in the grid.
                m_group.GroupID[row.送信器ID.ToString()] = group.ToString();
                // Every loaded terminal node with a matching ID takes the new group at once,
                // without a reload.
                foreach (ExTreeNode node in m_data.Terminals)
                {
                    if (node.Transmitter.ID == row.送信器ID)
                    {
                        node.Transmitter.GroupNo = group;
                    }
                }
            }

            // The SQL Server path writes the group data and transmitter table, then records an
            // operation-history entry. Otherwise only the settings file is written.
            if (m_data.UseDB == GlobalData.SQLSERVER)
            {
                DataBaseData db = new DataBaseData();
                db.p_Group = m_group;
                db.p_TbTrn = m_data.PC.TbTrn;
                db.p_pc = m_data.PC;
                db.p_Instance = m_data.Instance;
                p_MDBopr.UpdateGroupData(db);
                using (LogDataDb ldb = new LogDataDb())
                {
                    ldb.InstanceName = m_data.Instance;
                    ldb.DBTimeOut = m_data.PC.DBTimeOut;
                    ldb.InsertOperationHistory(m_data.User.UserID, m_data.User.FullName, "グループ設定", "グループ設定の変更", string.Empty, string.Empty);
                }
            }
            else
            {
                new SettingData().WriteGroupData(m_group);
            }
            m_data.Group = m_group;
            m_changed = false;
            // The menu is refreshed only after m_data.Group points at the saved copy, because it
            // reads the shared group data.
            p_MenuForm.MenuUpdate(frmMenu.UpdateType.Group);
            m_msg.MessageShow(Message.Select.SaveOK, this.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// 所属グループの選択肢をグループ名称に合わせる
        /// </summary>
        private void UpdateGroupItems()
        {
            for (int i = 0; i < 6; i++)
            {
                // A blank box falls back to "グループ" plus the number, so an empty third box gives
                // "グループ3".
                string name = m_names[i].Text != string.Empty ? m_names[i].Text : "グループ" + (i + 1);
                // On the first call from Load the column has fewer than six items, and the else
                // branch appends them. Later calls rename in place.
                if (i < colGroup.Items.Count)
                {
                    string old = (string)colGroup.Items[i];
                    if (old == name)
                    {
                        continue;
                    }
                    colGroup.Items[i] = name;
                    // Rows holding the old name are moved to the new one, so every cell value
                    // stays among the column's items and the grid's selections survive a rename.
                    foreach (DataGridViewRow r in dgvGroup.Rows)
                    {
                        if ((string)r.Cells[2].Value == old)
                        {
                            r.Cells[2].Value = name;
                        }
                    }
                }
                else
                {
                    colGroup.Items.Add(name);
                }
            }
        }
    }
}
