namespace AnalysisMD
{
    partial class frmPCSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCom = new System.Windows.Forms.TabPage();
            this.ucInterface1 = new AnalysisMD.uc.ucInterface();
            this.chkAutoPort = new System.Windows.Forms.CheckBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.cmbPort = new AnalysisMD.ctl.ExComboBox();
            this.lblBaud = new System.Windows.Forms.Label();
            this.cmbBaud = new AnalysisMD.ctl.ExComboBox();
            this.ucClockSetup1 = new AnalysisMD.uc.ucClockSetup();
            this.lblSntp1 = new System.Windows.Forms.Label();
            this.txtSntpPrimary = new ExTextBox();
            this.lblSntp2 = new System.Windows.Forms.Label();
            this.txtSntpSecondary = new ExTextBox();
            this.tabWarning = new System.Windows.Forms.TabPage();
            this.chkFlush = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkWarningMail = new System.Windows.Forms.CheckBox();
            this.lblMailInterval = new System.Windows.Forms.Label();
            this.cmbMailInterval = new AnalysisMD.ctl.ExComboBox();
            this.lblDataLoss = new System.Windows.Forms.Label();
            this.txtDataLoss = new NumTextBox();
            this.tabMail = new System.Windows.Forms.TabPage();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.txtSmtpServer = new ExTextBox();
            this.lblSmtpPort = new System.Windows.Forms.Label();
            this.txtSmtpPort = new NumTextBox();
            this.grpAuth = new System.Windows.Forms.GroupBox();
            this.rdoAuthNone = new System.Windows.Forms.RadioButton();
            this.rdoSmtpAuth = new System.Windows.Forms.RadioButton();
            this.rdoPopBeforeSmtp = new System.Windows.Forms.RadioButton();
            this.lblSmtpUser = new System.Windows.Forms.Label();
            this.txtSmtpUser = new ExTextBox();
            this.lblSmtpPass = new System.Windows.Forms.Label();
            this.txtSmtpPass = new ExTextBox();
            this.chkCramMd5 = new System.Windows.Forms.CheckBox();
            this.chkPlain = new System.Windows.Forms.CheckBox();
            this.chkLogin = new System.Windows.Forms.CheckBox();
            this.lblPopServer = new System.Windows.Forms.Label();
            this.txtPopServer = new ExTextBox();
            this.lblPopPort = new System.Windows.Forms.Label();
            this.txtPopPort = new NumTextBox();
            this.lblPopUser = new System.Windows.Forms.Label();
            this.txtPopUser = new ExTextBox();
            this.lblPopPass = new System.Windows.Forms.Label();
            this.txtPopPass = new ExTextBox();
            this.grpSSL = new System.Windows.Forms.GroupBox();
            this.lblSSL = new System.Windows.Forms.Label();
            this.cmbSSLTLS = new AnalysisMD.ctl.ExComboBox();
            this.chkSSLPermit = new System.Windows.Forms.CheckBox();
            this.chkAutoSSLTLS = new System.Windows.Forms.CheckBox();
            this.chkTLS12 = new System.Windows.Forms.CheckBox();
            this.chkTLS11 = new System.Windows.Forms.CheckBox();
            this.chkTLS10 = new System.Windows.Forms.CheckBox();
            this.chkSSL3 = new System.Windows.Forms.CheckBox();
            this.chkSSL2 = new System.Windows.Forms.CheckBox();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new ExTextBox();
            this.btnMailTest = new System.Windows.Forms.Button();
            this.ucSendAddress1 = new ucSendAddress();
            this.ucSendAddress2 = new ucSendAddress();
            this.ucSendAddress3 = new ucSendAddress();
            this.ucSendAddress4 = new ucSendAddress();
            this.ucSendAddress5 = new ucSendAddress();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.lblLogCycle = new System.Windows.Forms.Label();
            this.cmbLogCycle = new AnalysisMD.ctl.ExComboBox();
            this.lblLogDay = new System.Windows.Forms.Label();
            this.numLogDay = new System.Windows.Forms.NumericUpDown();
            this.lblLogTime = new System.Windows.Forms.Label();
            this.ucLogTime = new AnalysisMD.uc.ucTime();
            this.grpCsv = new System.Windows.Forms.GroupBox();
            this.chkCSVAuto = new System.Windows.Forms.CheckBox();
            this.lblCsvPath = new System.Windows.Forms.Label();
            this.txtCsvPath = new ExTextBox();
            this.btnCsvPath = new System.Windows.Forms.Button();
            this.lblCsvTime = new System.Windows.Forms.Label();
            this.ucCSVTime = new AnalysisMD.uc.ucTime();
            this.tabItiran = new System.Windows.Forms.TabPage();
            this.ucCSVMailCycle1 = new AnalysisMD.uc.ucCSVMailCycle();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabCom.SuspendLayout();
            this.tabWarning.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.grpAuth.SuspendLayout();
            this.grpSSL.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.grpLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogDay)).BeginInit();
            this.grpCsv.SuspendLayout();
            this.tabItiran.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCom);
            this.tabControl1.Controls.Add(this.tabWarning);
            this.tabControl1.Controls.Add(this.tabMail);
            this.tabControl1.Controls.Add(this.tabAddress);
            this.tabControl1.Controls.Add(this.tabLog);
            this.tabControl1.Controls.Add(this.tabItiran);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(756, 510);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            // 
            // tabCom
            // 
            this.tabCom.Controls.Add(this.ucInterface1);
            this.tabCom.Controls.Add(this.chkAutoPort);
            this.tabCom.Controls.Add(this.lblPort);
            this.tabCom.Controls.Add(this.cmbPort);
            this.tabCom.Controls.Add(this.lblBaud);
            this.tabCom.Controls.Add(this.cmbBaud);
            this.tabCom.Controls.Add(this.ucClockSetup1);
            this.tabCom.Controls.Add(this.lblSntp1);
            this.tabCom.Controls.Add(this.txtSntpPrimary);
            this.tabCom.Controls.Add(this.lblSntp2);
            this.tabCom.Controls.Add(this.txtSntpSecondary);
            this.tabCom.Location = new System.Drawing.Point(4, 26);
            this.tabCom.Size = new System.Drawing.Size(748, 480);
            this.tabCom.Text = "通信・時計";
            this.tabCom.Name = "tabCom";
            this.tabCom.TabIndex = 1;
            this.tabCom.UseVisualStyleBackColor = true;
            // 
            // ucInterface1
            // 
            this.ucInterface1.Location = new System.Drawing.Point(20, 20);
            this.ucInterface1.Size = new System.Drawing.Size(123, 125);
            this.ucInterface1.Name = "ucInterface1";
            this.ucInterface1.TabIndex = 2;
            // 
            // chkAutoPort
            // 
            this.chkAutoPort.AutoSize = true;
            this.chkAutoPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAutoPort.Location = new System.Drawing.Point(170, 25);
            this.chkAutoPort.Text = "ポート自動検索";
            this.chkAutoPort.Name = "chkAutoPort";
            this.chkAutoPort.TabIndex = 3;
            this.chkAutoPort.UseVisualStyleBackColor = true;
            this.chkAutoPort.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPort.Location = new System.Drawing.Point(170, 62);
            this.lblPort.Text = "ポート";
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 4;
            // 
            // cmbPort
            // 
            this.cmbPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(270, 58);
            this.cmbPort.Size = new System.Drawing.Size(300, 24);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.TabIndex = 5;
            // 
            // lblBaud
            // 
            this.lblBaud.AutoSize = true;
            this.lblBaud.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBaud.Location = new System.Drawing.Point(170, 100);
            this.lblBaud.Text = "通信速度";
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.TabIndex = 6;
            // 
            // cmbBaud
            // 
            this.cmbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaud.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cmbBaud.Location = new System.Drawing.Point(270, 96);
            this.cmbBaud.Size = new System.Drawing.Size(120, 24);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.TabIndex = 7;
            // 
            // ucClockSetup1
            // 
            this.ucClockSetup1.Location = new System.Drawing.Point(20, 170);
            this.ucClockSetup1.Size = new System.Drawing.Size(164, 69);
            this.ucClockSetup1.Name = "ucClockSetup1";
            this.ucClockSetup1.TabIndex = 8;
            // 
            // lblSntp1
            // 
            this.lblSntp1.AutoSize = true;
            this.lblSntp1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSntp1.Location = new System.Drawing.Point(20, 262);
            this.lblSntp1.Text = "SNTPサーバー1";
            this.lblSntp1.Name = "lblSntp1";
            this.lblSntp1.TabIndex = 9;
            // 
            // txtSntpPrimary
            // 
            this.txtSntpPrimary.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSntpPrimary.Location = new System.Drawing.Point(170, 258);
            this.txtSntpPrimary.Size = new System.Drawing.Size(300, 23);
            this.txtSntpPrimary.Name = "txtSntpPrimary";
            this.txtSntpPrimary.TabIndex = 10;
            // 
            // lblSntp2
            // 
            this.lblSntp2.AutoSize = true;
            this.lblSntp2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSntp2.Location = new System.Drawing.Point(20, 297);
            this.lblSntp2.Text = "SNTPサーバー2";
            this.lblSntp2.Name = "lblSntp2";
            this.lblSntp2.TabIndex = 11;
            // 
            // txtSntpSecondary
            // 
            this.txtSntpSecondary.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSntpSecondary.Location = new System.Drawing.Point(170, 293);
            this.txtSntpSecondary.Size = new System.Drawing.Size(300, 23);
            this.txtSntpSecondary.Name = "txtSntpSecondary";
            this.txtSntpSecondary.TabIndex = 12;
            // 
            // tabWarning
            // 
            this.tabWarning.Controls.Add(this.chkFlush);
            this.tabWarning.Controls.Add(this.chkSound);
            this.tabWarning.Controls.Add(this.chkWarningMail);
            this.tabWarning.Controls.Add(this.lblMailInterval);
            this.tabWarning.Controls.Add(this.cmbMailInterval);
            this.tabWarning.Controls.Add(this.lblDataLoss);
            this.tabWarning.Controls.Add(this.txtDataLoss);
            this.tabWarning.Location = new System.Drawing.Point(4, 26);
            this.tabWarning.Size = new System.Drawing.Size(748, 480);
            this.tabWarning.Text = "警報";
            this.tabWarning.Name = "tabWarning";
            this.tabWarning.TabIndex = 13;
            this.tabWarning.UseVisualStyleBackColor = true;
            // 
            // chkFlush
            // 
            this.chkFlush.AutoSize = true;
            this.chkFlush.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkFlush.Location = new System.Drawing.Point(20, 20);
            this.chkFlush.Text = "警報時に点滅する";
            this.chkFlush.Name = "chkFlush";
            this.chkFlush.TabIndex = 14;
            this.chkFlush.UseVisualStyleBackColor = true;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSound.Location = new System.Drawing.Point(20, 55);
            this.chkSound.Text = "警報時に音を鳴らす";
            this.chkSound.Name = "chkSound";
            this.chkSound.TabIndex = 15;
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // chkWarningMail
            // 
            this.chkWarningMail.AutoSize = true;
            this.chkWarningMail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkWarningMail.Location = new System.Drawing.Point(20, 90);
            this.chkWarningMail.Text = "警報メールを送信する";
            this.chkWarningMail.Name = "chkWarningMail";
            this.chkWarningMail.TabIndex = 16;
            this.chkWarningMail.UseVisualStyleBackColor = true;
            this.chkWarningMail.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // lblMailInterval
            // 
            this.lblMailInterval.AutoSize = true;
            this.lblMailInterval.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMailInterval.Location = new System.Drawing.Point(40, 127);
            this.lblMailInterval.Text = "メール送信間隔(分)";
            this.lblMailInterval.Name = "lblMailInterval";
            this.lblMailInterval.TabIndex = 17;
            // 
            // cmbMailInterval
            // 
            this.cmbMailInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMailInterval.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbMailInterval.FormattingEnabled = true;
            this.cmbMailInterval.Items.AddRange(new object[] {
            "0",
            "1",
            "5",
            "10",
            "15",
            "20",
            "30",
            "60"});
            this.cmbMailInterval.Location = new System.Drawing.Point(230, 123);
            this.cmbMailInterval.Size = new System.Drawing.Size(80, 24);
            this.cmbMailInterval.Name = "cmbMailInterval";
            this.cmbMailInterval.TabIndex = 18;
            // 
            // lblDataLoss
            // 
            this.lblDataLoss.AutoSize = true;
            this.lblDataLoss.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDataLoss.Location = new System.Drawing.Point(20, 172);
            this.lblDataLoss.Text = "収録データ欠損警報数";
            this.lblDataLoss.Name = "lblDataLoss";
            this.lblDataLoss.TabIndex = 19;
            // 
            // txtDataLoss
            // 
            this.txtDataLoss.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDataLoss.Location = new System.Drawing.Point(230, 168);
            this.txtDataLoss.Size = new System.Drawing.Size(80, 23);
            this.txtDataLoss.pMaxNum = 9999D;
            this.txtDataLoss.pMinNum = 0D;
            this.txtDataLoss.Name = "txtDataLoss";
            this.txtDataLoss.TabIndex = 20;
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.lblSmtpServer);
            this.tabMail.Controls.Add(this.txtSmtpServer);
            this.tabMail.Controls.Add(this.lblSmtpPort);
            this.tabMail.Controls.Add(this.txtSmtpPort);
            this.tabMail.Controls.Add(this.grpAuth);
            this.tabMail.Controls.Add(this.grpSSL);
            this.tabMail.Location = new System.Drawing.Point(4, 26);
            this.tabMail.Size = new System.Drawing.Size(748, 480);
            this.tabMail.Text = "メールサーバー";
            this.tabMail.Name = "tabMail";
            this.tabMail.TabIndex = 21;
            this.tabMail.UseVisualStyleBackColor = true;
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpServer.Location = new System.Drawing.Point(20, 20);
            this.lblSmtpServer.Text = "SMTPサーバー";
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.TabIndex = 22;
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpServer.Location = new System.Drawing.Point(150, 16);
            this.txtSmtpServer.Size = new System.Drawing.Size(320, 23);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.TabIndex = 23;
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpPort.Location = new System.Drawing.Point(490, 20);
            this.lblSmtpPort.Text = "ポート";
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.TabIndex = 24;
            // 
            // txtSmtpPort
            // 
            this.txtSmtpPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpPort.Location = new System.Drawing.Point(560, 16);
            this.txtSmtpPort.Size = new System.Drawing.Size(70, 23);
            this.txtSmtpPort.pMaxNum = 65535D;
            this.txtSmtpPort.pMinNum = 0D;
            this.txtSmtpPort.Name = "txtSmtpPort";
            this.txtSmtpPort.TabIndex = 25;
            // 
            // grpAuth
            // 
            this.grpAuth.Controls.Add(this.rdoAuthNone);
            this.grpAuth.Controls.Add(this.rdoSmtpAuth);
            this.grpAuth.Controls.Add(this.rdoPopBeforeSmtp);
            this.grpAuth.Controls.Add(this.lblSmtpUser);
            this.grpAuth.Controls.Add(this.txtSmtpUser);
            this.grpAuth.Controls.Add(this.lblSmtpPass);
            this.grpAuth.Controls.Add(this.txtSmtpPass);
            this.grpAuth.Controls.Add(this.chkCramMd5);
            this.grpAuth.Controls.Add(this.chkPlain);
            this.grpAuth.Controls.Add(this.chkLogin);
            this.grpAuth.Controls.Add(this.lblPopServer);
            this.grpAuth.Controls.Add(this.txtPopServer);
            this.grpAuth.Controls.Add(this.lblPopPort);
            this.grpAuth.Controls.Add(this.txtPopPort);
            this.grpAuth.Controls.Add(this.lblPopUser);
            this.grpAuth.Controls.Add(this.txtPopUser);
            this.grpAuth.Controls.Add(this.lblPopPass);
            this.grpAuth.Controls.Add(this.txtPopPass);
            this.grpAuth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpAuth.Location = new System.Drawing.Point(20, 55);
            this.grpAuth.Size = new System.Drawing.Size(710, 200);
            this.grpAuth.Text = "認証";
            this.grpAuth.Name = "grpAuth";
            this.grpAuth.TabIndex = 26;
            // 
            // rdoAuthNone
            // 
            this.rdoAuthNone.AutoSize = true;
            this.rdoAuthNone.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoAuthNone.Location = new System.Drawing.Point(15, 25);
            this.rdoAuthNone.Text = "認証なし";
            this.rdoAuthNone.Name = "rdoAuthNone";
            this.rdoAuthNone.TabIndex = 27;
            this.rdoAuthNone.UseVisualStyleBackColor = true;
            this.rdoAuthNone.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // rdoSmtpAuth
            // 
            this.rdoSmtpAuth.AutoSize = true;
            this.rdoSmtpAuth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoSmtpAuth.Location = new System.Drawing.Point(130, 25);
            this.rdoSmtpAuth.Text = "SMTP認証";
            this.rdoSmtpAuth.Name = "rdoSmtpAuth";
            this.rdoSmtpAuth.TabIndex = 28;
            this.rdoSmtpAuth.UseVisualStyleBackColor = true;
            this.rdoSmtpAuth.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // rdoPopBeforeSmtp
            // 
            this.rdoPopBeforeSmtp.AutoSize = true;
            this.rdoPopBeforeSmtp.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoPopBeforeSmtp.Location = new System.Drawing.Point(260, 25);
            this.rdoPopBeforeSmtp.Text = "POP before SMTP";
            this.rdoPopBeforeSmtp.Name = "rdoPopBeforeSmtp";
            this.rdoPopBeforeSmtp.TabIndex = 29;
            this.rdoPopBeforeSmtp.UseVisualStyleBackColor = true;
            this.rdoPopBeforeSmtp.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // lblSmtpUser
            // 
            this.lblSmtpUser.AutoSize = true;
            this.lblSmtpUser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpUser.Location = new System.Drawing.Point(15, 62);
            this.lblSmtpUser.Text = "ユーザー名";
            this.lblSmtpUser.Name = "lblSmtpUser";
            this.lblSmtpUser.TabIndex = 30;
            // 
            // txtSmtpUser
            // 
            this.txtSmtpUser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpUser.Location = new System.Drawing.Point(130, 58);
            this.txtSmtpUser.Size = new System.Drawing.Size(200, 23);
            this.txtSmtpUser.Name = "txtSmtpUser";
            this.txtSmtpUser.TabIndex = 31;
            // 
            // lblSmtpPass
            // 
            this.lblSmtpPass.AutoSize = true;
            this.lblSmtpPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSmtpPass.Location = new System.Drawing.Point(350, 62);
            this.lblSmtpPass.Text = "パスワード";
            this.lblSmtpPass.Name = "lblSmtpPass";
            this.lblSmtpPass.TabIndex = 32;
            // 
            // txtSmtpPass
            // 
            this.txtSmtpPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSmtpPass.Location = new System.Drawing.Point(450, 58);
            this.txtSmtpPass.PasswordChar = '*';
            this.txtSmtpPass.Size = new System.Drawing.Size(200, 23);
            this.txtSmtpPass.Name = "txtSmtpPass";
            this.txtSmtpPass.TabIndex = 33;
            // 
            // chkCramMd5
            // 
            this.chkCramMd5.AutoSize = true;
            this.chkCramMd5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkCramMd5.Location = new System.Drawing.Point(130, 93);
            this.chkCramMd5.Text = "CRAM-MD5";
            this.chkCramMd5.Name = "chkCramMd5";
            this.chkCramMd5.TabIndex = 34;
            this.chkCramMd5.UseVisualStyleBackColor = true;
            // 
            // chkPlain
            // 
            this.chkPlain.AutoSize = true;
            this.chkPlain.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkPlain.Location = new System.Drawing.Point(260, 93);
            this.chkPlain.Text = "PLAIN";
            this.chkPlain.Name = "chkPlain";
            this.chkPlain.TabIndex = 35;
            this.chkPlain.UseVisualStyleBackColor = true;
            // 
            // chkLogin
            // 
            this.chkLogin.AutoSize = true;
            this.chkLogin.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkLogin.Location = new System.Drawing.Point(360, 93);
            this.chkLogin.Text = "LOGIN";
            this.chkLogin.Name = "chkLogin";
            this.chkLogin.TabIndex = 36;
            this.chkLogin.UseVisualStyleBackColor = true;
            // 
            // lblPopServer
            // 
            this.lblPopServer.AutoSize = true;
            this.lblPopServer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopServer.Location = new System.Drawing.Point(15, 132);
            this.lblPopServer.Text = "POPサーバー";
            this.lblPopServer.Name = "lblPopServer";
            this.lblPopServer.TabIndex = 37;
            // 
            // txtPopServer
            // 
            this.txtPopServer.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopServer.Location = new System.Drawing.Point(130, 128);
            this.txtPopServer.Size = new System.Drawing.Size(200, 23);
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.TabIndex = 38;
            // 
            // lblPopPort
            // 
            this.lblPopPort.AutoSize = true;
            this.lblPopPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopPort.Location = new System.Drawing.Point(350, 132);
            this.lblPopPort.Text = "ポート";
            this.lblPopPort.Name = "lblPopPort";
            this.lblPopPort.TabIndex = 39;
            // 
            // txtPopPort
            // 
            this.txtPopPort.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopPort.Location = new System.Drawing.Point(450, 128);
            this.txtPopPort.Size = new System.Drawing.Size(70, 23);
            this.txtPopPort.pMaxNum = 65535D;
            this.txtPopPort.pMinNum = 0D;
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.TabIndex = 40;
            // 
            // lblPopUser
            // 
            this.lblPopUser.AutoSize = true;
            this.lblPopUser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopUser.Location = new System.Drawing.Point(15, 167);
            this.lblPopUser.Text = "POPユーザー";
            this.lblPopUser.Name = "lblPopUser";
            this.lblPopUser.TabIndex = 41;
            // 
            // txtPopUser
            // 
            this.txtPopUser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopUser.Location = new System.Drawing.Point(130, 163);
            this.txtPopUser.Size = new System.Drawing.Size(200, 23);
            this.txtPopUser.Name = "txtPopUser";
            this.txtPopUser.TabIndex = 42;
            // 
            // lblPopPass
            // 
            this.lblPopPass.AutoSize = true;
            this.lblPopPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPopPass.Location = new System.Drawing.Point(350, 167);
            this.lblPopPass.Text = "パスワード";
            this.lblPopPass.Name = "lblPopPass";
            this.lblPopPass.TabIndex = 43;
            // 
            // txtPopPass
            // 
            this.txtPopPass.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPopPass.Location = new System.Drawing.Point(450, 163);
            this.txtPopPass.PasswordChar = '*';
            this.txtPopPass.Size = new System.Drawing.Size(200, 23);
            this.txtPopPass.Name = "txtPopPass";
            this.txtPopPass.TabIndex = 44;
            // 
            // grpSSL
            // 
            this.grpSSL.Controls.Add(this.lblSSL);
            this.grpSSL.Controls.Add(this.cmbSSLTLS);
            this.grpSSL.Controls.Add(this.chkSSLPermit);
            this.grpSSL.Controls.Add(this.chkAutoSSLTLS);
            this.grpSSL.Controls.Add(this.chkTLS12);
            this.grpSSL.Controls.Add(this.chkTLS11);
            this.grpSSL.Controls.Add(this.chkTLS10);
            this.grpSSL.Controls.Add(this.chkSSL3);
            this.grpSSL.Controls.Add(this.chkSSL2);
            this.grpSSL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpSSL.Location = new System.Drawing.Point(20, 270);
            this.grpSSL.Size = new System.Drawing.Size(710, 110);
            this.grpSSL.Text = "SSL/TLS";
            this.grpSSL.Name = "grpSSL";
            this.grpSSL.TabIndex = 45;
            // 
            // lblSSL
            // 
            this.lblSSL.AutoSize = true;
            this.lblSSL.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSSL.Location = new System.Drawing.Point(15, 30);
            this.lblSSL.Text = "暗号化";
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.TabIndex = 46;
            // 
            // cmbSSLTLS
            // 
            this.cmbSSLTLS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLTLS.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbSSLTLS.FormattingEnabled = true;
            this.cmbSSLTLS.Items.AddRange(new object[] {
            "なし",
            "SSL/TLS",
            "STARTTLS"});
            this.cmbSSLTLS.Location = new System.Drawing.Point(100, 26);
            this.cmbSSLTLS.Size = new System.Drawing.Size(150, 24);
            this.cmbSSLTLS.Name = "cmbSSLTLS";
            this.cmbSSLTLS.TabIndex = 47;
            this.cmbSSLTLS.SelectedIndexChanged += new System.EventHandler(this.ControlEnable);
            // 
            // chkSSLPermit
            // 
            this.chkSSLPermit.AutoSize = true;
            this.chkSSLPermit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSLPermit.Location = new System.Drawing.Point(280, 28);
            this.chkSSLPermit.Text = "証明書エラーを許可する";
            this.chkSSLPermit.Name = "chkSSLPermit";
            this.chkSSLPermit.TabIndex = 48;
            this.chkSSLPermit.UseVisualStyleBackColor = true;
            // 
            // chkAutoSSLTLS
            // 
            this.chkAutoSSLTLS.AutoSize = true;
            this.chkAutoSSLTLS.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkAutoSSLTLS.Location = new System.Drawing.Point(15, 68);
            this.chkAutoSSLTLS.Text = "プロトコル自動選択";
            this.chkAutoSSLTLS.Name = "chkAutoSSLTLS";
            this.chkAutoSSLTLS.TabIndex = 49;
            this.chkAutoSSLTLS.UseVisualStyleBackColor = true;
            this.chkAutoSSLTLS.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // chkTLS12
            // 
            this.chkTLS12.AutoSize = true;
            this.chkTLS12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS12.Location = new System.Drawing.Point(200, 68);
            this.chkTLS12.Text = "TLS1.2";
            this.chkTLS12.Name = "chkTLS12";
            this.chkTLS12.TabIndex = 50;
            this.chkTLS12.UseVisualStyleBackColor = true;
            // 
            // chkTLS11
            // 
            this.chkTLS11.AutoSize = true;
            this.chkTLS11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS11.Location = new System.Drawing.Point(290, 68);
            this.chkTLS11.Text = "TLS1.1";
            this.chkTLS11.Name = "chkTLS11";
            this.chkTLS11.TabIndex = 51;
            this.chkTLS11.UseVisualStyleBackColor = true;
            // 
            // chkTLS10
            // 
            this.chkTLS10.AutoSize = true;
            this.chkTLS10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkTLS10.Location = new System.Drawing.Point(380, 68);
            this.chkTLS10.Text = "TLS1.0";
            this.chkTLS10.Name = "chkTLS10";
            this.chkTLS10.TabIndex = 52;
            this.chkTLS10.UseVisualStyleBackColor = true;
            // 
            // chkSSL3
            // 
            this.chkSSL3.AutoSize = true;
            this.chkSSL3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSL3.Location = new System.Drawing.Point(470, 68);
            this.chkSSL3.Text = "SSL3.0";
            this.chkSSL3.Name = "chkSSL3";
            this.chkSSL3.TabIndex = 53;
            this.chkSSL3.UseVisualStyleBackColor = true;
            // 
            // chkSSL2
            // 
            this.chkSSL2.AutoSize = true;
            this.chkSSL2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkSSL2.Location = new System.Drawing.Point(560, 68);
            this.chkSSL2.Text = "SSL2.0";
            this.chkSSL2.Name = "chkSSL2";
            this.chkSSL2.TabIndex = 54;
            this.chkSSL2.UseVisualStyleBackColor = true;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.lblFrom);
            this.tabAddress.Controls.Add(this.txtFrom);
            this.tabAddress.Controls.Add(this.btnMailTest);
            this.tabAddress.Controls.Add(this.ucSendAddress1);
            this.tabAddress.Controls.Add(this.ucSendAddress2);
            this.tabAddress.Controls.Add(this.ucSendAddress3);
            this.tabAddress.Controls.Add(this.ucSendAddress4);
            this.tabAddress.Controls.Add(this.ucSendAddress5);
            this.tabAddress.Location = new System.Drawing.Point(4, 26);
            this.tabAddress.Size = new System.Drawing.Size(748, 480);
            this.tabAddress.Text = "メール送信先";
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.TabIndex = 55;
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrom.Location = new System.Drawing.Point(20, 16);
            this.lblFrom.Text = "送信元アドレス";
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 56;
            // 
            // txtFrom
            // 
            this.txtFrom.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtFrom.Location = new System.Drawing.Point(150, 12);
            this.txtFrom.Size = new System.Drawing.Size(400, 23);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.TabIndex = 57;
            // 
            // btnMailTest
            // 
            this.btnMailTest.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMailTest.Location = new System.Drawing.Point(575, 8);
            this.btnMailTest.Size = new System.Drawing.Size(155, 30);
            this.btnMailTest.Text = "テストメール送信";
            this.btnMailTest.Name = "btnMailTest";
            this.btnMailTest.TabIndex = 58;
            this.btnMailTest.UseVisualStyleBackColor = true;
            this.btnMailTest.Click += new System.EventHandler(this.btnMailTest_Click);
            // 
            // ucSendAddress1
            // 
            this.ucSendAddress1.Location = new System.Drawing.Point(14, 45);
            this.ucSendAddress1.Size = new System.Drawing.Size(720, 84);
            this.ucSendAddress1.Name = "ucSendAddress1";
            this.ucSendAddress1.TabIndex = 59;
            // 
            // ucSendAddress2
            // 
            this.ucSendAddress2.Location = new System.Drawing.Point(14, 131);
            this.ucSendAddress2.Size = new System.Drawing.Size(720, 84);
            this.ucSendAddress2.Name = "ucSendAddress2";
            this.ucSendAddress2.TabIndex = 60;
            // 
            // ucSendAddress3
            // 
            this.ucSendAddress3.Location = new System.Drawing.Point(14, 217);
            this.ucSendAddress3.Size = new System.Drawing.Size(720, 84);
            this.ucSendAddress3.Name = "ucSendAddress3";
            this.ucSendAddress3.TabIndex = 61;
            // 
            // ucSendAddress4
            // 
            this.ucSendAddress4.Location = new System.Drawing.Point(14, 303);
            this.ucSendAddress4.Size = new System.Drawing.Size(720, 84);
            this.ucSendAddress4.Name = "ucSendAddress4";
            this.ucSendAddress4.TabIndex = 62;
            // 
            // ucSendAddress5
            // 
            this.ucSendAddress5.Location = new System.Drawing.Point(14, 389);
            this.ucSendAddress5.Size = new System.Drawing.Size(720, 84);
            this.ucSendAddress5.Name = "ucSendAddress5";
            this.ucSendAddress5.TabIndex = 63;
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.grpLog);
            this.tabLog.Controls.Add(this.grpCsv);
            this.tabLog.Location = new System.Drawing.Point(4, 26);
            this.tabLog.Size = new System.Drawing.Size(748, 480);
            this.tabLog.Text = "収録データ・CSV";
            this.tabLog.Name = "tabLog";
            this.tabLog.TabIndex = 64;
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.lblLogCycle);
            this.grpLog.Controls.Add(this.cmbLogCycle);
            this.grpLog.Controls.Add(this.lblLogDay);
            this.grpLog.Controls.Add(this.numLogDay);
            this.grpLog.Controls.Add(this.lblLogTime);
            this.grpLog.Controls.Add(this.ucLogTime);
            this.grpLog.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpLog.Location = new System.Drawing.Point(20, 15);
            this.grpLog.Size = new System.Drawing.Size(710, 145);
            this.grpLog.Text = "収録データ自動収集";
            this.grpLog.Name = "grpLog";
            this.grpLog.TabIndex = 65;
            // 
            // lblLogCycle
            // 
            this.lblLogCycle.AutoSize = true;
            this.lblLogCycle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogCycle.Location = new System.Drawing.Point(15, 32);
            this.lblLogCycle.Text = "収集周期";
            this.lblLogCycle.Name = "lblLogCycle";
            this.lblLogCycle.TabIndex = 66;
            // 
            // cmbLogCycle
            // 
            this.cmbLogCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLogCycle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbLogCycle.FormattingEnabled = true;
            this.cmbLogCycle.Items.AddRange(new object[] {
            "収集無し",
            "3時間",
            "1日",
            "1ヶ月"});
            this.cmbLogCycle.Location = new System.Drawing.Point(120, 28);
            this.cmbLogCycle.Size = new System.Drawing.Size(120, 24);
            this.cmbLogCycle.Name = "cmbLogCycle";
            this.cmbLogCycle.TabIndex = 67;
            this.cmbLogCycle.SelectedIndexChanged += new System.EventHandler(this.ControlEnable);
            // 
            // lblLogDay
            // 
            this.lblLogDay.AutoSize = true;
            this.lblLogDay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogDay.Location = new System.Drawing.Point(15, 70);
            this.lblLogDay.Text = "収集日";
            this.lblLogDay.Name = "lblLogDay";
            this.lblLogDay.TabIndex = 68;
            // 
            // numLogDay
            // 
            this.numLogDay.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numLogDay.Location = new System.Drawing.Point(120, 66);
            this.numLogDay.Maximum = new decimal(new int[] {28, 0, 0, 0});
            this.numLogDay.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numLogDay.Size = new System.Drawing.Size(60, 23);
            this.numLogDay.Value = new decimal(new int[] {1, 0, 0, 0});
            this.numLogDay.Name = "numLogDay";
            this.numLogDay.TabIndex = 69;
            // 
            // lblLogTime
            // 
            this.lblLogTime.AutoSize = true;
            this.lblLogTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLogTime.Location = new System.Drawing.Point(15, 108);
            this.lblLogTime.Text = "収集時刻";
            this.lblLogTime.Name = "lblLogTime";
            this.lblLogTime.TabIndex = 70;
            // 
            // ucLogTime
            // 
            this.ucLogTime.Location = new System.Drawing.Point(120, 102);
            this.ucLogTime.Size = new System.Drawing.Size(188, 31);
            this.ucLogTime.Name = "ucLogTime";
            this.ucLogTime.TabIndex = 71;
            // 
            // grpCsv
            // 
            this.grpCsv.Controls.Add(this.chkCSVAuto);
            this.grpCsv.Controls.Add(this.lblCsvPath);
            this.grpCsv.Controls.Add(this.txtCsvPath);
            this.grpCsv.Controls.Add(this.btnCsvPath);
            this.grpCsv.Controls.Add(this.lblCsvTime);
            this.grpCsv.Controls.Add(this.ucCSVTime);
            this.grpCsv.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grpCsv.Location = new System.Drawing.Point(20, 175);
            this.grpCsv.Size = new System.Drawing.Size(710, 145);
            this.grpCsv.Text = "CSV自動保存";
            this.grpCsv.Name = "grpCsv";
            this.grpCsv.TabIndex = 72;
            // 
            // chkCSVAuto
            // 
            this.chkCSVAuto.AutoSize = true;
            this.chkCSVAuto.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkCSVAuto.Location = new System.Drawing.Point(15, 30);
            this.chkCSVAuto.Text = "CSVファイルを自動保存する";
            this.chkCSVAuto.Name = "chkCSVAuto";
            this.chkCSVAuto.TabIndex = 73;
            this.chkCSVAuto.UseVisualStyleBackColor = true;
            this.chkCSVAuto.CheckedChanged += new System.EventHandler(this.ControlEnable);
            // 
            // lblCsvPath
            // 
            this.lblCsvPath.AutoSize = true;
            this.lblCsvPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCsvPath.Location = new System.Drawing.Point(15, 70);
            this.lblCsvPath.Text = "保存先";
            this.lblCsvPath.Name = "lblCsvPath";
            this.lblCsvPath.TabIndex = 74;
            // 
            // txtCsvPath
            // 
            this.txtCsvPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCsvPath.Location = new System.Drawing.Point(120, 66);
            this.txtCsvPath.Size = new System.Drawing.Size(450, 23);
            this.txtCsvPath.Name = "txtCsvPath";
            this.txtCsvPath.TabIndex = 75;
            // 
            // btnCsvPath
            // 
            this.btnCsvPath.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCsvPath.Location = new System.Drawing.Point(580, 62);
            this.btnCsvPath.Size = new System.Drawing.Size(100, 30);
            this.btnCsvPath.Text = "参照";
            this.btnCsvPath.Name = "btnCsvPath";
            this.btnCsvPath.TabIndex = 76;
            this.btnCsvPath.UseVisualStyleBackColor = true;
            this.btnCsvPath.Click += new System.EventHandler(this.btnCsvPath_Click);
            // 
            // lblCsvTime
            // 
            this.lblCsvTime.AutoSize = true;
            this.lblCsvTime.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCsvTime.Location = new System.Drawing.Point(15, 108);
            this.lblCsvTime.Text = "保存時刻";
            this.lblCsvTime.Name = "lblCsvTime";
            this.lblCsvTime.TabIndex = 77;
            // 
            // ucCSVTime
            // 
            this.ucCSVTime.Location = new System.Drawing.Point(120, 102);
            this.ucCSVTime.Size = new System.Drawing.Size(188, 31);
            this.ucCSVTime.Name = "ucCSVTime";
            this.ucCSVTime.TabIndex = 78;
            // 
            // tabItiran
            // 
            this.tabItiran.Controls.Add(this.ucCSVMailCycle1);
            this.tabItiran.Location = new System.Drawing.Point(4, 26);
            this.tabItiran.Size = new System.Drawing.Size(748, 480);
            this.tabItiran.Text = "一覧メール";
            this.tabItiran.Name = "tabItiran";
            this.tabItiran.TabIndex = 79;
            this.tabItiran.UseVisualStyleBackColor = true;
            // 
            // ucCSVMailCycle1
            // 
            this.ucCSVMailCycle1.Location = new System.Drawing.Point(20, 20);
            this.ucCSVMailCycle1.Size = new System.Drawing.Size(330, 117);
            this.ucCSVMailCycle1.Name = "ucCSVMailCycle1";
            this.ucCSVMailCycle1.TabIndex = 80;
            this.ucCSVMailCycle1.Load += new System.EventHandler(this.ucCSVMailCycle1_Load);
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnOk.Location = new System.Drawing.Point(529, 535);
            this.btnOk.Size = new System.Drawing.Size(119, 33);
            this.btnOk.Text = "OK";
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 81;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCancel.Location = new System.Drawing.Point(649, 535);
            this.btnCancel.Size = new System.Drawing.Size(119, 33);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 82;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPCSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(780, 580);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "frmPCSetting";
            this.Text = "PC設定";
            this.Load += new System.EventHandler(this.frmPCSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLogDay)).EndInit();
            this.tabItiran.ResumeLayout(false);
            this.tabItiran.PerformLayout();
            this.grpCsv.ResumeLayout(false);
            this.grpCsv.PerformLayout();
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            this.tabAddress.ResumeLayout(false);
            this.tabAddress.PerformLayout();
            this.grpSSL.ResumeLayout(false);
            this.grpSSL.PerformLayout();
            this.grpAuth.ResumeLayout(false);
            this.grpAuth.PerformLayout();
            this.tabMail.ResumeLayout(false);
            this.tabMail.PerformLayout();
            this.tabWarning.ResumeLayout(false);
            this.tabWarning.PerformLayout();
            this.tabCom.ResumeLayout(false);
            this.tabCom.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCom;
        private AnalysisMD.uc.ucInterface ucInterface1;
        private System.Windows.Forms.CheckBox chkAutoPort;
        private System.Windows.Forms.Label lblPort;
        private AnalysisMD.ctl.ExComboBox cmbPort;
        private System.Windows.Forms.Label lblBaud;
        private AnalysisMD.ctl.ExComboBox cmbBaud;
        private AnalysisMD.uc.ucClockSetup ucClockSetup1;
        private System.Windows.Forms.Label lblSntp1;
        private ExTextBox txtSntpPrimary;
        private System.Windows.Forms.Label lblSntp2;
        private ExTextBox txtSntpSecondary;
        private System.Windows.Forms.TabPage tabWarning;
        private System.Windows.Forms.CheckBox chkFlush;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.CheckBox chkWarningMail;
        private System.Windows.Forms.Label lblMailInterval;
        private AnalysisMD.ctl.ExComboBox cmbMailInterval;
        private System.Windows.Forms.Label lblDataLoss;
        private NumTextBox txtDataLoss;
        private System.Windows.Forms.TabPage tabMail;
        private System.Windows.Forms.Label lblSmtpServer;
        private ExTextBox txtSmtpServer;
        private System.Windows.Forms.Label lblSmtpPort;
        private NumTextBox txtSmtpPort;
        private System.Windows.Forms.GroupBox grpAuth;
        private System.Windows.Forms.RadioButton rdoAuthNone;
        private System.Windows.Forms.RadioButton rdoSmtpAuth;
        private System.Windows.Forms.RadioButton rdoPopBeforeSmtp;
        private System.Windows.Forms.Label lblSmtpUser;
        private ExTextBox txtSmtpUser;
        private System.Windows.Forms.Label lblSmtpPass;
        private ExTextBox txtSmtpPass;
        private System.Windows.Forms.CheckBox chkCramMd5;
        private System.Windows.Forms.CheckBox chkPlain;
        private System.Windows.Forms.CheckBox chkLogin;
        private System.Windows.Forms.Label lblPopServer;
        private ExTextBox txtPopServer;
        private System.Windows.Forms.Label lblPopPort;
        private NumTextBox txtPopPort;
        private System.Windows.Forms.Label lblPopUser;
        private ExTextBox txtPopUser;
        private System.Windows.Forms.Label lblPopPass;
        private ExTextBox txtPopPass;
        private System.Windows.Forms.GroupBox grpSSL;
        private System.Windows.Forms.Label lblSSL;
        private AnalysisMD.ctl.ExComboBox cmbSSLTLS;
        private System.Windows.Forms.CheckBox chkSSLPermit;
        private System.Windows.Forms.CheckBox chkAutoSSLTLS;
        private System.Windows.Forms.CheckBox chkTLS12;
        private System.Windows.Forms.CheckBox chkTLS11;
        private System.Windows.Forms.CheckBox chkTLS10;
        private System.Windows.Forms.CheckBox chkSSL3;
        private System.Windows.Forms.CheckBox chkSSL2;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.Label lblFrom;
        private ExTextBox txtFrom;
        private System.Windows.Forms.Button btnMailTest;
        private ucSendAddress ucSendAddress1;
        private ucSendAddress ucSendAddress2;
        private ucSendAddress ucSendAddress3;
        private ucSendAddress ucSendAddress4;
        private ucSendAddress ucSendAddress5;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.Label lblLogCycle;
        private AnalysisMD.ctl.ExComboBox cmbLogCycle;
        private System.Windows.Forms.Label lblLogDay;
        private System.Windows.Forms.NumericUpDown numLogDay;
        private System.Windows.Forms.Label lblLogTime;
        private AnalysisMD.uc.ucTime ucLogTime;
        private System.Windows.Forms.GroupBox grpCsv;
        private System.Windows.Forms.CheckBox chkCSVAuto;
        private System.Windows.Forms.Label lblCsvPath;
        private ExTextBox txtCsvPath;
        private System.Windows.Forms.Button btnCsvPath;
        private System.Windows.Forms.Label lblCsvTime;
        private AnalysisMD.uc.ucTime ucCSVTime;
        private System.Windows.Forms.TabPage tabItiran;
        private AnalysisMD.uc.ucCSVMailCycle ucCSVMailCycle1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
