namespace rsEngine.Tester
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageScanner = new System.Windows.Forms.TabPage();
            this.panelScannerResults = new System.Windows.Forms.Panel();
            this.txtScannerResults = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtScannerProcess = new System.Windows.Forms.TextBox();
            this.cmdScannerProcess = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtScannerFileFilePath = new System.Windows.Forms.TextBox();
            this.cmdScannerFilePath = new System.Windows.Forms.Button();
            this.ckScannerFileExternal = new System.Windows.Forms.CheckBox();
            this.ckScannerFileInternal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtScannerFileFilePathFudged = new System.Windows.Forms.TextBox();
            this.cmdScannerFile = new System.Windows.Forms.Button();
            this.groupBoxScannerString = new System.Windows.Forms.GroupBox();
            this.rdoScannerHTMLHTA = new System.Windows.Forms.RadioButton();
            this.ckScannerBrowserScript = new System.Windows.Forms.RadioButton();
            this.ckScannerBrowserHTML = new System.Windows.Forms.RadioButton();
            this.rdoScannerHTMLCHM = new System.Windows.Forms.RadioButton();
            this.ckScannerURL = new System.Windows.Forms.RadioButton();
            this.rdoScannerScriptExtension = new System.Windows.Forms.RadioButton();
            this.rdoScannerScriptLNK = new System.Windows.Forms.RadioButton();
            this.rdoScannerScriptASEP = new System.Windows.Forms.RadioButton();
            this.rdoScannerScriptMacro = new System.Windows.Forms.RadioButton();
            this.rdoScannerScriptFromContainer = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScannerStringFilePath = new System.Windows.Forms.TextBox();
            this.rdoScannerScript = new System.Windows.Forms.RadioButton();
            this.rdoScannerGeneric = new System.Windows.Forms.RadioButton();
            this.rdoScannerArgumentLNK = new System.Windows.Forms.RadioButton();
            this.rdoScannerArgumentASEP = new System.Windows.Forms.RadioButton();
            this.rdoScannerArgumentProcess = new System.Windows.Forms.RadioButton();
            this.rdoScannerArgumentUndefined = new System.Windows.Forms.RadioButton();
            this.cmdScannerString = new System.Windows.Forms.Button();
            this.txtScannerString = new System.Windows.Forms.TextBox();
            this.tabPageScanOnDemand = new System.Windows.Forms.TabPage();
            this.groupScanResults = new System.Windows.Forms.GroupBox();
            this.listViewScanResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.groupScanProgress = new System.Windows.Forms.GroupBox();
            this.progressScan = new System.Windows.Forms.ProgressBar();
            this.listScan = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtScanTypeCustom = new System.Windows.Forms.TextBox();
            this.ckScanVirtualized = new System.Windows.Forms.CheckBox();
            this.ckScanScanCHM = new System.Windows.Forms.CheckBox();
            this.ckScanScanInstallers = new System.Windows.Forms.CheckBox();
            this.ckScanCheckSignatures = new System.Windows.Forms.CheckBox();
            this.cmdScanPauseResume = new System.Windows.Forms.Button();
            this.cmdScanCancel = new System.Windows.Forms.Button();
            this.ckScanDetectRuntimePackers = new System.Windows.Forms.CheckBox();
            this.ckScanScanMSI = new System.Windows.Forms.CheckBox();
            this.ckScanScanOOXML = new System.Windows.Forms.CheckBox();
            this.ckScanScanOLECF = new System.Windows.Forms.CheckBox();
            this.ckScanScanPDF = new System.Windows.Forms.CheckBox();
            this.ckScanScanArchive = new System.Windows.Forms.CheckBox();
            this.ckScanScanLocalStorage = new System.Windows.Forms.CheckBox();
            this.ckScanScanCookies = new System.Windows.Forms.CheckBox();
            this.ckScanScanCertificates = new System.Windows.Forms.CheckBox();
            this.ckScanScanPrograms = new System.Windows.Forms.CheckBox();
            this.ckScanSuspiciousEnabled = new System.Windows.Forms.CheckBox();
            this.rdoScanTypeComplete = new System.Windows.Forms.RadioButton();
            this.rdoScanTypeActive = new System.Windows.Forms.RadioButton();
            this.rdoScanTypeCustom = new System.Windows.Forms.RadioButton();
            this.rdoScanTypeFull = new System.Windows.Forms.RadioButton();
            this.rdoScanTypeQuick = new System.Windows.Forms.RadioButton();
            this.cmdScan = new System.Windows.Forms.Button();
            this.tabPageScanOnAccess = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.listOnAccessDiagnostics = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckOnAccessRansomware = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEMonitorOnly = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ckOnAccessEnabledBrowserAssets = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEnabledOffice = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEnabledExtensions = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckOnAccessEnabledSuspicious = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEnabledPatchingProtection = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEventLoggingEnabled = new System.Windows.Forms.CheckBox();
            this.ckOnAccessFileOnAccess = new System.Windows.Forms.CheckBox();
            this.ckOnAccessProcessOnAccess = new System.Windows.Forms.CheckBox();
            this.ckOnAccessNetworkProtection = new System.Windows.Forms.CheckBox();
            this.ckOnAccessEnabledInjectionProtection = new System.Windows.Forms.CheckBox();
            this.cmdOnAccessStartStop = new System.Windows.Forms.Button();
            this.tabPageQuarantine = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtQuarantineResults = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ckQuarantineFolderForceInternal = new System.Windows.Forms.CheckBox();
            this.txtQuarantineFolder = new System.Windows.Forms.TextBox();
            this.cmdQuarantineFolderSelect = new System.Windows.Forms.Button();
            this.cmdQuarantineFolder = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtQuarantineFile = new System.Windows.Forms.TextBox();
            this.cmdQuarantineFileSelect = new System.Windows.Forms.Button();
            this.cmdQuarantineFile = new System.Windows.Forms.Button();
            this.tabPageService = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.listViewServiceOnAccess = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.listViewServiceMessages = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.cmdServiceRefresh = new System.Windows.Forms.Button();
            this.panelService = new System.Windows.Forms.GroupBox();
            this.cmdServiceOnAccessStatus = new System.Windows.Forms.Button();
            this.cmdServiceOnAccessStop = new System.Windows.Forms.Button();
            this.cmdServiceOnAccessStart = new System.Windows.Forms.Button();
            this.cmdServiceEcho = new System.Windows.Forms.Button();
            this.cmdServiceDisconnect = new System.Windows.Forms.Button();
            this.cmdServiceConnect = new System.Windows.Forms.Button();
            this.cmdServiceStop = new System.Windows.Forms.Button();
            this.cmdServiceStart = new System.Windows.Forms.Button();
            this.openFileDialogFileScanner = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControlMain.SuspendLayout();
            this.tabPageScanner.SuspendLayout();
            this.panelScannerResults.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxScannerString.SuspendLayout();
            this.tabPageScanOnDemand.SuspendLayout();
            this.groupScanResults.SuspendLayout();
            this.groupScanProgress.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageScanOnAccess.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageQuarantine.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageService.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panelService.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageScanner);
            this.tabControlMain.Controls.Add(this.tabPageScanOnDemand);
            this.tabControlMain.Controls.Add(this.tabPageScanOnAccess);
            this.tabControlMain.Controls.Add(this.tabPageQuarantine);
            this.tabControlMain.Controls.Add(this.tabPageService);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(10, 10);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1005, 814);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageScanner
            // 
            this.tabPageScanner.Controls.Add(this.panelScannerResults);
            this.tabPageScanner.Controls.Add(this.groupBox5);
            this.tabPageScanner.Controls.Add(this.groupBox1);
            this.tabPageScanner.Controls.Add(this.groupBoxScannerString);
            this.tabPageScanner.Location = new System.Drawing.Point(4, 24);
            this.tabPageScanner.Name = "tabPageScanner";
            this.tabPageScanner.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageScanner.Size = new System.Drawing.Size(997, 786);
            this.tabPageScanner.TabIndex = 0;
            this.tabPageScanner.Text = "Scanner";
            this.tabPageScanner.UseVisualStyleBackColor = true;
            // 
            // panelScannerResults
            // 
            this.panelScannerResults.Controls.Add(this.txtScannerResults);
            this.panelScannerResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScannerResults.Location = new System.Drawing.Point(10, 511);
            this.panelScannerResults.Name = "panelScannerResults";
            this.panelScannerResults.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panelScannerResults.Size = new System.Drawing.Size(977, 265);
            this.panelScannerResults.TabIndex = 7;
            // 
            // txtScannerResults
            // 
            this.txtScannerResults.AcceptsReturn = true;
            this.txtScannerResults.AcceptsTab = true;
            this.txtScannerResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScannerResults.Location = new System.Drawing.Point(0, 10);
            this.txtScannerResults.Multiline = true;
            this.txtScannerResults.Name = "txtScannerResults";
            this.txtScannerResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScannerResults.Size = new System.Drawing.Size(977, 255);
            this.txtScannerResults.TabIndex = 4;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.txtScannerProcess);
            this.groupBox5.Controls.Add(this.cmdScannerProcess);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(10, 411);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(977, 100);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Process";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "PID";
            // 
            // txtScannerProcess
            // 
            this.txtScannerProcess.Location = new System.Drawing.Point(49, 22);
            this.txtScannerProcess.Name = "txtScannerProcess";
            this.txtScannerProcess.Size = new System.Drawing.Size(70, 23);
            this.txtScannerProcess.TabIndex = 10;
            // 
            // cmdScannerProcess
            // 
            this.cmdScannerProcess.Location = new System.Drawing.Point(14, 51);
            this.cmdScannerProcess.Name = "cmdScannerProcess";
            this.cmdScannerProcess.Size = new System.Drawing.Size(106, 34);
            this.cmdScannerProcess.TabIndex = 2;
            this.cmdScannerProcess.Text = "Scan";
            this.cmdScannerProcess.UseVisualStyleBackColor = true;
            this.cmdScannerProcess.Click += new System.EventHandler(this.cmdScannerProcess_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtScannerFileFilePath);
            this.groupBox1.Controls.Add(this.cmdScannerFilePath);
            this.groupBox1.Controls.Add(this.ckScannerFileExternal);
            this.groupBox1.Controls.Add(this.ckScannerFileInternal);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtScannerFileFilePathFudged);
            this.groupBox1.Controls.Add(this.cmdScannerFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(10, 252);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(977, 159);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File";
            // 
            // txtScannerFileFilePath
            // 
            this.txtScannerFileFilePath.Location = new System.Drawing.Point(115, 22);
            this.txtScannerFileFilePath.Name = "txtScannerFileFilePath";
            this.txtScannerFileFilePath.Size = new System.Drawing.Size(849, 23);
            this.txtScannerFileFilePath.TabIndex = 15;
            // 
            // cmdScannerFilePath
            // 
            this.cmdScannerFilePath.Location = new System.Drawing.Point(14, 21);
            this.cmdScannerFilePath.Name = "cmdScannerFilePath";
            this.cmdScannerFilePath.Size = new System.Drawing.Size(95, 25);
            this.cmdScannerFilePath.TabIndex = 14;
            this.cmdScannerFilePath.Text = "Select File";
            this.cmdScannerFilePath.UseVisualStyleBackColor = true;
            this.cmdScannerFilePath.Click += new System.EventHandler(this.cmdScannerFilePath_Click);
            // 
            // ckScannerFileExternal
            // 
            this.ckScannerFileExternal.AutoSize = true;
            this.ckScannerFileExternal.Location = new System.Drawing.Point(92, 84);
            this.ckScannerFileExternal.Name = "ckScannerFileExternal";
            this.ckScannerFileExternal.Size = new System.Drawing.Size(67, 19);
            this.ckScannerFileExternal.TabIndex = 13;
            this.ckScannerFileExternal.Text = "External";
            this.ckScannerFileExternal.UseVisualStyleBackColor = true;
            // 
            // ckScannerFileInternal
            // 
            this.ckScannerFileInternal.AutoSize = true;
            this.ckScannerFileInternal.Checked = true;
            this.ckScannerFileInternal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScannerFileInternal.Location = new System.Drawing.Point(14, 84);
            this.ckScannerFileInternal.Name = "ckScannerFileInternal";
            this.ckScannerFileInternal.Size = new System.Drawing.Size(66, 19);
            this.ckScannerFileInternal.TabIndex = 12;
            this.ckScannerFileInternal.Text = "Internal";
            this.ckScannerFileInternal.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "FilePath (fudged)";
            // 
            // txtScannerFileFilePathFudged
            // 
            this.txtScannerFileFilePathFudged.Location = new System.Drawing.Point(115, 54);
            this.txtScannerFileFilePathFudged.Name = "txtScannerFileFilePathFudged";
            this.txtScannerFileFilePathFudged.Size = new System.Drawing.Size(849, 23);
            this.txtScannerFileFilePathFudged.TabIndex = 10;
            // 
            // cmdScannerFile
            // 
            this.cmdScannerFile.Location = new System.Drawing.Point(14, 111);
            this.cmdScannerFile.Name = "cmdScannerFile";
            this.cmdScannerFile.Size = new System.Drawing.Size(106, 34);
            this.cmdScannerFile.TabIndex = 1;
            this.cmdScannerFile.Text = "Scan";
            this.cmdScannerFile.UseVisualStyleBackColor = true;
            this.cmdScannerFile.Click += new System.EventHandler(this.cmdScannerFile_Click);
            // 
            // groupBoxScannerString
            // 
            this.groupBoxScannerString.Controls.Add(this.rdoScannerHTMLHTA);
            this.groupBoxScannerString.Controls.Add(this.ckScannerBrowserScript);
            this.groupBoxScannerString.Controls.Add(this.ckScannerBrowserHTML);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerHTMLCHM);
            this.groupBoxScannerString.Controls.Add(this.ckScannerURL);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScriptExtension);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScriptLNK);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScriptASEP);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScriptMacro);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScriptFromContainer);
            this.groupBoxScannerString.Controls.Add(this.label1);
            this.groupBoxScannerString.Controls.Add(this.txtScannerStringFilePath);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerScript);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerGeneric);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerArgumentLNK);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerArgumentASEP);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerArgumentProcess);
            this.groupBoxScannerString.Controls.Add(this.rdoScannerArgumentUndefined);
            this.groupBoxScannerString.Controls.Add(this.cmdScannerString);
            this.groupBoxScannerString.Controls.Add(this.txtScannerString);
            this.groupBoxScannerString.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxScannerString.Location = new System.Drawing.Point(10, 10);
            this.groupBoxScannerString.Name = "groupBoxScannerString";
            this.groupBoxScannerString.Size = new System.Drawing.Size(977, 242);
            this.groupBoxScannerString.TabIndex = 0;
            this.groupBoxScannerString.TabStop = false;
            this.groupBoxScannerString.Text = "String";
            // 
            // rdoScannerHTMLHTA
            // 
            this.rdoScannerHTMLHTA.AutoSize = true;
            this.rdoScannerHTMLHTA.Location = new System.Drawing.Point(817, 142);
            this.rdoScannerHTMLHTA.Name = "rdoScannerHTMLHTA";
            this.rdoScannerHTMLHTA.Size = new System.Drawing.Size(92, 19);
            this.rdoScannerHTMLHTA.TabIndex = 19;
            this.rdoScannerHTMLHTA.TabStop = true;
            this.rdoScannerHTMLHTA.Text = "HTML (HTA)";
            this.rdoScannerHTMLHTA.UseVisualStyleBackColor = true;
            // 
            // ckScannerBrowserScript
            // 
            this.ckScannerBrowserScript.AutoSize = true;
            this.ckScannerBrowserScript.Location = new System.Drawing.Point(321, 168);
            this.ckScannerBrowserScript.Name = "ckScannerBrowserScript";
            this.ckScannerBrowserScript.Size = new System.Drawing.Size(111, 19);
            this.ckScannerBrowserScript.TabIndex = 18;
            this.ckScannerBrowserScript.TabStop = true;
            this.ckScannerBrowserScript.Text = "Script (Browser)";
            this.ckScannerBrowserScript.UseVisualStyleBackColor = true;
            // 
            // ckScannerBrowserHTML
            // 
            this.ckScannerBrowserHTML.AutoSize = true;
            this.ckScannerBrowserHTML.Location = new System.Drawing.Point(207, 168);
            this.ckScannerBrowserHTML.Name = "ckScannerBrowserHTML";
            this.ckScannerBrowserHTML.Size = new System.Drawing.Size(108, 19);
            this.ckScannerBrowserHTML.TabIndex = 17;
            this.ckScannerBrowserHTML.TabStop = true;
            this.ckScannerBrowserHTML.Text = "HTML (Browser)";
            this.ckScannerBrowserHTML.UseVisualStyleBackColor = true;
            // 
            // rdoScannerHTMLCHM
            // 
            this.rdoScannerHTMLCHM.AutoSize = true;
            this.rdoScannerHTMLCHM.Location = new System.Drawing.Point(714, 142);
            this.rdoScannerHTMLCHM.Name = "rdoScannerHTMLCHM";
            this.rdoScannerHTMLCHM.Size = new System.Drawing.Size(97, 19);
            this.rdoScannerHTMLCHM.TabIndex = 16;
            this.rdoScannerHTMLCHM.TabStop = true;
            this.rdoScannerHTMLCHM.Text = "HTML (CHM)";
            this.rdoScannerHTMLCHM.UseVisualStyleBackColor = true;
            // 
            // ckScannerURL
            // 
            this.ckScannerURL.AutoSize = true;
            this.ckScannerURL.Location = new System.Drawing.Point(127, 168);
            this.ckScannerURL.Name = "ckScannerURL";
            this.ckScannerURL.Size = new System.Drawing.Size(74, 19);
            this.ckScannerURL.TabIndex = 15;
            this.ckScannerURL.TabStop = true;
            this.ckScannerURL.Text = "Scan URL";
            this.ckScannerURL.UseVisualStyleBackColor = true;
            // 
            // rdoScannerScriptExtension
            // 
            this.rdoScannerScriptExtension.AutoSize = true;
            this.rdoScannerScriptExtension.Location = new System.Drawing.Point(592, 142);
            this.rdoScannerScriptExtension.Name = "rdoScannerScriptExtension";
            this.rdoScannerScriptExtension.Size = new System.Drawing.Size(116, 19);
            this.rdoScannerScriptExtension.TabIndex = 14;
            this.rdoScannerScriptExtension.TabStop = true;
            this.rdoScannerScriptExtension.Text = "Script (Extension)";
            this.rdoScannerScriptExtension.UseVisualStyleBackColor = true;
            // 
            // rdoScannerScriptLNK
            // 
            this.rdoScannerScriptLNK.AutoSize = true;
            this.rdoScannerScriptLNK.Location = new System.Drawing.Point(498, 142);
            this.rdoScannerScriptLNK.Name = "rdoScannerScriptLNK";
            this.rdoScannerScriptLNK.Size = new System.Drawing.Size(88, 19);
            this.rdoScannerScriptLNK.TabIndex = 13;
            this.rdoScannerScriptLNK.TabStop = true;
            this.rdoScannerScriptLNK.Text = "Script (LNK)";
            this.rdoScannerScriptLNK.UseVisualStyleBackColor = true;
            // 
            // rdoScannerScriptASEP
            // 
            this.rdoScannerScriptASEP.AutoSize = true;
            this.rdoScannerScriptASEP.Location = new System.Drawing.Point(399, 142);
            this.rdoScannerScriptASEP.Name = "rdoScannerScriptASEP";
            this.rdoScannerScriptASEP.Size = new System.Drawing.Size(93, 19);
            this.rdoScannerScriptASEP.TabIndex = 12;
            this.rdoScannerScriptASEP.TabStop = true;
            this.rdoScannerScriptASEP.Text = "Script (ASEP)";
            this.rdoScannerScriptASEP.UseVisualStyleBackColor = true;
            // 
            // rdoScannerScriptMacro
            // 
            this.rdoScannerScriptMacro.AutoSize = true;
            this.rdoScannerScriptMacro.Location = new System.Drawing.Point(293, 142);
            this.rdoScannerScriptMacro.Name = "rdoScannerScriptMacro";
            this.rdoScannerScriptMacro.Size = new System.Drawing.Size(100, 19);
            this.rdoScannerScriptMacro.TabIndex = 11;
            this.rdoScannerScriptMacro.TabStop = true;
            this.rdoScannerScriptMacro.Text = "Script (Macro)";
            this.rdoScannerScriptMacro.UseVisualStyleBackColor = true;
            // 
            // rdoScannerScriptFromContainer
            // 
            this.rdoScannerScriptFromContainer.AutoSize = true;
            this.rdoScannerScriptFromContainer.Location = new System.Drawing.Point(141, 142);
            this.rdoScannerScriptFromContainer.Name = "rdoScannerScriptFromContainer";
            this.rdoScannerScriptFromContainer.Size = new System.Drawing.Size(146, 19);
            this.rdoScannerScriptFromContainer.TabIndex = 10;
            this.rdoScannerScriptFromContainer.TabStop = true;
            this.rdoScannerScriptFromContainer.Text = "Script (FromContainer)";
            this.rdoScannerScriptFromContainer.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "FilePath";
            // 
            // txtScannerStringFilePath
            // 
            this.txtScannerStringFilePath.Location = new System.Drawing.Point(66, 85);
            this.txtScannerStringFilePath.Name = "txtScannerStringFilePath";
            this.txtScannerStringFilePath.Size = new System.Drawing.Size(898, 23);
            this.txtScannerStringFilePath.TabIndex = 8;
            // 
            // rdoScannerScript
            // 
            this.rdoScannerScript.AutoSize = true;
            this.rdoScannerScript.Location = new System.Drawing.Point(14, 142);
            this.rdoScannerScript.Name = "rdoScannerScript";
            this.rdoScannerScript.Size = new System.Drawing.Size(121, 19);
            this.rdoScannerScript.TabIndex = 7;
            this.rdoScannerScript.TabStop = true;
            this.rdoScannerScript.Text = "Script (Undefined)";
            this.rdoScannerScript.UseVisualStyleBackColor = true;
            // 
            // rdoScannerGeneric
            // 
            this.rdoScannerGeneric.AutoSize = true;
            this.rdoScannerGeneric.Location = new System.Drawing.Point(14, 168);
            this.rdoScannerGeneric.Name = "rdoScannerGeneric";
            this.rdoScannerGeneric.Size = new System.Drawing.Size(107, 19);
            this.rdoScannerGeneric.TabIndex = 6;
            this.rdoScannerGeneric.TabStop = true;
            this.rdoScannerGeneric.Text = "Generic (String)";
            this.rdoScannerGeneric.UseVisualStyleBackColor = true;
            // 
            // rdoScannerArgumentLNK
            // 
            this.rdoScannerArgumentLNK.AutoSize = true;
            this.rdoScannerArgumentLNK.Location = new System.Drawing.Point(422, 117);
            this.rdoScannerArgumentLNK.Name = "rdoScannerArgumentLNK";
            this.rdoScannerArgumentLNK.Size = new System.Drawing.Size(112, 19);
            this.rdoScannerArgumentLNK.TabIndex = 5;
            this.rdoScannerArgumentLNK.TabStop = true;
            this.rdoScannerArgumentLNK.Text = "Argument (LNK)";
            this.rdoScannerArgumentLNK.UseVisualStyleBackColor = true;
            // 
            // rdoScannerArgumentASEP
            // 
            this.rdoScannerArgumentASEP.AutoSize = true;
            this.rdoScannerArgumentASEP.Location = new System.Drawing.Point(301, 117);
            this.rdoScannerArgumentASEP.Name = "rdoScannerArgumentASEP";
            this.rdoScannerArgumentASEP.Size = new System.Drawing.Size(117, 19);
            this.rdoScannerArgumentASEP.TabIndex = 4;
            this.rdoScannerArgumentASEP.TabStop = true;
            this.rdoScannerArgumentASEP.Text = "Argument (ASEP)";
            this.rdoScannerArgumentASEP.UseVisualStyleBackColor = true;
            // 
            // rdoScannerArgumentProcess
            // 
            this.rdoScannerArgumentProcess.AutoSize = true;
            this.rdoScannerArgumentProcess.Location = new System.Drawing.Point(165, 117);
            this.rdoScannerArgumentProcess.Name = "rdoScannerArgumentProcess";
            this.rdoScannerArgumentProcess.Size = new System.Drawing.Size(130, 19);
            this.rdoScannerArgumentProcess.TabIndex = 3;
            this.rdoScannerArgumentProcess.TabStop = true;
            this.rdoScannerArgumentProcess.Text = "Argument (Process)";
            this.rdoScannerArgumentProcess.UseVisualStyleBackColor = true;
            // 
            // rdoScannerArgumentUndefined
            // 
            this.rdoScannerArgumentUndefined.AutoSize = true;
            this.rdoScannerArgumentUndefined.Location = new System.Drawing.Point(14, 117);
            this.rdoScannerArgumentUndefined.Name = "rdoScannerArgumentUndefined";
            this.rdoScannerArgumentUndefined.Size = new System.Drawing.Size(145, 19);
            this.rdoScannerArgumentUndefined.TabIndex = 2;
            this.rdoScannerArgumentUndefined.TabStop = true;
            this.rdoScannerArgumentUndefined.Text = "Argument (Undefined)";
            this.rdoScannerArgumentUndefined.UseVisualStyleBackColor = true;
            // 
            // cmdScannerString
            // 
            this.cmdScannerString.Location = new System.Drawing.Point(14, 195);
            this.cmdScannerString.Name = "cmdScannerString";
            this.cmdScannerString.Size = new System.Drawing.Size(106, 34);
            this.cmdScannerString.TabIndex = 1;
            this.cmdScannerString.Text = "Scan";
            this.cmdScannerString.UseVisualStyleBackColor = true;
            this.cmdScannerString.Click += new System.EventHandler(this.cmdScannerString_Click);
            // 
            // txtScannerString
            // 
            this.txtScannerString.AcceptsReturn = true;
            this.txtScannerString.AcceptsTab = true;
            this.txtScannerString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScannerString.Location = new System.Drawing.Point(14, 22);
            this.txtScannerString.Multiline = true;
            this.txtScannerString.Name = "txtScannerString";
            this.txtScannerString.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScannerString.Size = new System.Drawing.Size(950, 56);
            this.txtScannerString.TabIndex = 0;
            // 
            // tabPageScanOnDemand
            // 
            this.tabPageScanOnDemand.Controls.Add(this.groupScanResults);
            this.tabPageScanOnDemand.Controls.Add(this.groupScanProgress);
            this.tabPageScanOnDemand.Controls.Add(this.groupBox2);
            this.tabPageScanOnDemand.Location = new System.Drawing.Point(4, 24);
            this.tabPageScanOnDemand.Name = "tabPageScanOnDemand";
            this.tabPageScanOnDemand.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageScanOnDemand.Size = new System.Drawing.Size(997, 786);
            this.tabPageScanOnDemand.TabIndex = 1;
            this.tabPageScanOnDemand.Text = "Scan.OnDemand";
            this.tabPageScanOnDemand.UseVisualStyleBackColor = true;
            // 
            // groupScanResults
            // 
            this.groupScanResults.Controls.Add(this.listViewScanResults);
            this.groupScanResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupScanResults.Location = new System.Drawing.Point(10, 362);
            this.groupScanResults.Name = "groupScanResults";
            this.groupScanResults.Padding = new System.Windows.Forms.Padding(5);
            this.groupScanResults.Size = new System.Drawing.Size(977, 414);
            this.groupScanResults.TabIndex = 2;
            this.groupScanResults.TabStop = false;
            this.groupScanResults.Text = "Results";
            // 
            // listViewScanResults
            // 
            this.listViewScanResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewScanResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listViewScanResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewScanResults.FullRowSelect = true;
            this.listViewScanResults.GridLines = true;
            this.listViewScanResults.Location = new System.Drawing.Point(5, 21);
            this.listViewScanResults.Name = "listViewScanResults";
            this.listViewScanResults.Size = new System.Drawing.Size(967, 388);
            this.listViewScanResults.TabIndex = 0;
            this.listViewScanResults.UseCompatibleStateImageBehavior = false;
            this.listViewScanResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Detection";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Risk";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Path";
            this.columnHeader4.Width = 520;
            // 
            // groupScanProgress
            // 
            this.groupScanProgress.Controls.Add(this.progressScan);
            this.groupScanProgress.Controls.Add(this.listScan);
            this.groupScanProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupScanProgress.Location = new System.Drawing.Point(10, 168);
            this.groupScanProgress.Name = "groupScanProgress";
            this.groupScanProgress.Size = new System.Drawing.Size(977, 194);
            this.groupScanProgress.TabIndex = 1;
            this.groupScanProgress.TabStop = false;
            this.groupScanProgress.Text = "Progress";
            // 
            // progressScan
            // 
            this.progressScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressScan.Location = new System.Drawing.Point(14, 165);
            this.progressScan.Name = "progressScan";
            this.progressScan.Size = new System.Drawing.Size(951, 16);
            this.progressScan.TabIndex = 0;
            // 
            // listScan
            // 
            this.listScan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listScan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listScan.FormattingEnabled = true;
            this.listScan.ItemHeight = 15;
            this.listScan.Location = new System.Drawing.Point(14, 22);
            this.listScan.Name = "listScan";
            this.listScan.Size = new System.Drawing.Size(951, 150);
            this.listScan.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtScanTypeCustom);
            this.groupBox2.Controls.Add(this.ckScanVirtualized);
            this.groupBox2.Controls.Add(this.ckScanScanCHM);
            this.groupBox2.Controls.Add(this.ckScanScanInstallers);
            this.groupBox2.Controls.Add(this.ckScanCheckSignatures);
            this.groupBox2.Controls.Add(this.cmdScanPauseResume);
            this.groupBox2.Controls.Add(this.cmdScanCancel);
            this.groupBox2.Controls.Add(this.ckScanDetectRuntimePackers);
            this.groupBox2.Controls.Add(this.ckScanScanMSI);
            this.groupBox2.Controls.Add(this.ckScanScanOOXML);
            this.groupBox2.Controls.Add(this.ckScanScanOLECF);
            this.groupBox2.Controls.Add(this.ckScanScanPDF);
            this.groupBox2.Controls.Add(this.ckScanScanArchive);
            this.groupBox2.Controls.Add(this.ckScanScanLocalStorage);
            this.groupBox2.Controls.Add(this.ckScanScanCookies);
            this.groupBox2.Controls.Add(this.ckScanScanCertificates);
            this.groupBox2.Controls.Add(this.ckScanScanPrograms);
            this.groupBox2.Controls.Add(this.ckScanSuspiciousEnabled);
            this.groupBox2.Controls.Add(this.rdoScanTypeComplete);
            this.groupBox2.Controls.Add(this.rdoScanTypeActive);
            this.groupBox2.Controls.Add(this.rdoScanTypeCustom);
            this.groupBox2.Controls.Add(this.rdoScanTypeFull);
            this.groupBox2.Controls.Add(this.rdoScanTypeQuick);
            this.groupBox2.Controls.Add(this.cmdScan);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(10, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(977, 158);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Options";
            // 
            // txtScanTypeCustom
            // 
            this.txtScanTypeCustom.Location = new System.Drawing.Point(346, 22);
            this.txtScanTypeCustom.Name = "txtScanTypeCustom";
            this.txtScanTypeCustom.Size = new System.Drawing.Size(619, 23);
            this.txtScanTypeCustom.TabIndex = 25;
            this.txtScanTypeCustom.Visible = false;
            // 
            // ckScanVirtualized
            // 
            this.ckScanVirtualized.AutoSize = true;
            this.ckScanVirtualized.Location = new System.Drawing.Point(255, 118);
            this.ckScanVirtualized.Name = "ckScanVirtualized";
            this.ckScanVirtualized.Size = new System.Drawing.Size(111, 19);
            this.ckScanVirtualized.TabIndex = 24;
            this.ckScanVirtualized.Text = "Mark Virtualized";
            this.ckScanVirtualized.UseVisualStyleBackColor = true;
            // 
            // ckScanScanCHM
            // 
            this.ckScanScanCHM.AutoSize = true;
            this.ckScanScanCHM.Checked = true;
            this.ckScanScanCHM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanCHM.Location = new System.Drawing.Point(693, 75);
            this.ckScanScanCHM.Name = "ckScanScanCHM";
            this.ckScanScanCHM.Size = new System.Drawing.Size(79, 19);
            this.ckScanScanCHM.TabIndex = 23;
            this.ckScanScanCHM.Text = "ScanCHM";
            this.ckScanScanCHM.UseVisualStyleBackColor = true;
            // 
            // ckScanScanInstallers
            // 
            this.ckScanScanInstallers.AutoSize = true;
            this.ckScanScanInstallers.Checked = true;
            this.ckScanScanInstallers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanInstallers.Location = new System.Drawing.Point(590, 75);
            this.ckScanScanInstallers.Name = "ckScanScanInstallers";
            this.ckScanScanInstallers.Size = new System.Drawing.Size(97, 19);
            this.ckScanScanInstallers.TabIndex = 22;
            this.ckScanScanInstallers.Text = "ScanInstallers";
            this.ckScanScanInstallers.UseVisualStyleBackColor = true;
            // 
            // ckScanCheckSignatures
            // 
            this.ckScanCheckSignatures.AutoSize = true;
            this.ckScanCheckSignatures.Location = new System.Drawing.Point(132, 118);
            this.ckScanCheckSignatures.Name = "ckScanCheckSignatures";
            this.ckScanCheckSignatures.Size = new System.Drawing.Size(117, 19);
            this.ckScanCheckSignatures.TabIndex = 21;
            this.ckScanCheckSignatures.Text = "Check Signatures";
            this.ckScanCheckSignatures.UseVisualStyleBackColor = true;
            // 
            // cmdScanPauseResume
            // 
            this.cmdScanPauseResume.Location = new System.Drawing.Point(813, 109);
            this.cmdScanPauseResume.Name = "cmdScanPauseResume";
            this.cmdScanPauseResume.Size = new System.Drawing.Size(73, 34);
            this.cmdScanPauseResume.TabIndex = 20;
            this.cmdScanPauseResume.Text = "Pause";
            this.cmdScanPauseResume.UseVisualStyleBackColor = true;
            this.cmdScanPauseResume.Visible = false;
            this.cmdScanPauseResume.Click += new System.EventHandler(this.cmdScanPauseResume_Click);
            // 
            // cmdScanCancel
            // 
            this.cmdScanCancel.Location = new System.Drawing.Point(892, 109);
            this.cmdScanCancel.Name = "cmdScanCancel";
            this.cmdScanCancel.Size = new System.Drawing.Size(73, 34);
            this.cmdScanCancel.TabIndex = 19;
            this.cmdScanCancel.Text = "Cancel";
            this.cmdScanCancel.UseVisualStyleBackColor = true;
            this.cmdScanCancel.Visible = false;
            this.cmdScanCancel.Click += new System.EventHandler(this.cmdScanCancel_Click);
            // 
            // ckScanDetectRuntimePackers
            // 
            this.ckScanDetectRuntimePackers.AutoSize = true;
            this.ckScanDetectRuntimePackers.Checked = true;
            this.ckScanDetectRuntimePackers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanDetectRuntimePackers.Location = new System.Drawing.Point(778, 75);
            this.ckScanDetectRuntimePackers.Name = "ckScanDetectRuntimePackers";
            this.ckScanDetectRuntimePackers.Size = new System.Drawing.Size(145, 19);
            this.ckScanDetectRuntimePackers.TabIndex = 18;
            this.ckScanDetectRuntimePackers.Text = "DetectRuntimePackers";
            this.ckScanDetectRuntimePackers.UseVisualStyleBackColor = true;
            // 
            // ckScanScanMSI
            // 
            this.ckScanScanMSI.AutoSize = true;
            this.ckScanScanMSI.Checked = true;
            this.ckScanScanMSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanMSI.Location = new System.Drawing.Point(513, 75);
            this.ckScanScanMSI.Name = "ckScanScanMSI";
            this.ckScanScanMSI.Size = new System.Drawing.Size(71, 19);
            this.ckScanScanMSI.TabIndex = 17;
            this.ckScanScanMSI.Text = "ScanMSI";
            this.ckScanScanMSI.UseVisualStyleBackColor = true;
            // 
            // ckScanScanOOXML
            // 
            this.ckScanScanOOXML.AutoSize = true;
            this.ckScanScanOOXML.Checked = true;
            this.ckScanScanOOXML.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanOOXML.Location = new System.Drawing.Point(414, 75);
            this.ckScanScanOOXML.Name = "ckScanScanOOXML";
            this.ckScanScanOOXML.Size = new System.Drawing.Size(93, 19);
            this.ckScanScanOOXML.TabIndex = 16;
            this.ckScanScanOOXML.Text = "ScanOOXML";
            this.ckScanScanOOXML.UseVisualStyleBackColor = true;
            // 
            // ckScanScanOLECF
            // 
            this.ckScanScanOLECF.AutoSize = true;
            this.ckScanScanOLECF.Checked = true;
            this.ckScanScanOLECF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanOLECF.Location = new System.Drawing.Point(322, 75);
            this.ckScanScanOLECF.Name = "ckScanScanOLECF";
            this.ckScanScanOLECF.Size = new System.Drawing.Size(86, 19);
            this.ckScanScanOLECF.TabIndex = 15;
            this.ckScanScanOLECF.Text = "ScanOLECF";
            this.ckScanScanOLECF.UseVisualStyleBackColor = true;
            // 
            // ckScanScanPDF
            // 
            this.ckScanScanPDF.AutoSize = true;
            this.ckScanScanPDF.Checked = true;
            this.ckScanScanPDF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanScanPDF.Location = new System.Drawing.Point(244, 75);
            this.ckScanScanPDF.Name = "ckScanScanPDF";
            this.ckScanScanPDF.Size = new System.Drawing.Size(72, 19);
            this.ckScanScanPDF.TabIndex = 14;
            this.ckScanScanPDF.Text = "ScanPDF";
            this.ckScanScanPDF.UseVisualStyleBackColor = true;
            // 
            // ckScanScanArchive
            // 
            this.ckScanScanArchive.AutoSize = true;
            this.ckScanScanArchive.Location = new System.Drawing.Point(144, 75);
            this.ckScanScanArchive.Name = "ckScanScanArchive";
            this.ckScanScanArchive.Size = new System.Drawing.Size(91, 19);
            this.ckScanScanArchive.TabIndex = 13;
            this.ckScanScanArchive.Text = "ScanArchive";
            this.ckScanScanArchive.UseVisualStyleBackColor = true;
            // 
            // ckScanScanLocalStorage
            // 
            this.ckScanScanLocalStorage.AutoSize = true;
            this.ckScanScanLocalStorage.Location = new System.Drawing.Point(346, 50);
            this.ckScanScanLocalStorage.Name = "ckScanScanLocalStorage";
            this.ckScanScanLocalStorage.Size = new System.Drawing.Size(122, 19);
            this.ckScanScanLocalStorage.TabIndex = 12;
            this.ckScanScanLocalStorage.Text = "Scan LocalStorage";
            this.ckScanScanLocalStorage.UseVisualStyleBackColor = true;
            // 
            // ckScanScanCookies
            // 
            this.ckScanScanCookies.AutoSize = true;
            this.ckScanScanCookies.Location = new System.Drawing.Point(244, 50);
            this.ckScanScanCookies.Name = "ckScanScanCookies";
            this.ckScanScanCookies.Size = new System.Drawing.Size(96, 19);
            this.ckScanScanCookies.TabIndex = 11;
            this.ckScanScanCookies.Text = "Scan Cookies";
            this.ckScanScanCookies.UseVisualStyleBackColor = true;
            // 
            // ckScanScanCertificates
            // 
            this.ckScanScanCertificates.AutoSize = true;
            this.ckScanScanCertificates.Location = new System.Drawing.Point(125, 50);
            this.ckScanScanCertificates.Name = "ckScanScanCertificates";
            this.ckScanScanCertificates.Size = new System.Drawing.Size(113, 19);
            this.ckScanScanCertificates.TabIndex = 10;
            this.ckScanScanCertificates.Text = "Scan Certificates";
            this.ckScanScanCertificates.UseVisualStyleBackColor = true;
            // 
            // ckScanScanPrograms
            // 
            this.ckScanScanPrograms.AutoSize = true;
            this.ckScanScanPrograms.Location = new System.Drawing.Point(14, 50);
            this.ckScanScanPrograms.Name = "ckScanScanPrograms";
            this.ckScanScanPrograms.Size = new System.Drawing.Size(105, 19);
            this.ckScanScanPrograms.TabIndex = 9;
            this.ckScanScanPrograms.Text = "Scan Programs";
            this.ckScanScanPrograms.UseVisualStyleBackColor = true;
            // 
            // ckScanSuspiciousEnabled
            // 
            this.ckScanSuspiciousEnabled.AutoSize = true;
            this.ckScanSuspiciousEnabled.Checked = true;
            this.ckScanSuspiciousEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckScanSuspiciousEnabled.Location = new System.Drawing.Point(14, 75);
            this.ckScanSuspiciousEnabled.Name = "ckScanSuspiciousEnabled";
            this.ckScanSuspiciousEnabled.Size = new System.Drawing.Size(124, 19);
            this.ckScanSuspiciousEnabled.TabIndex = 8;
            this.ckScanSuspiciousEnabled.Text = "SuspiciousEnabled";
            this.ckScanSuspiciousEnabled.UseVisualStyleBackColor = true;
            // 
            // rdoScanTypeComplete
            // 
            this.rdoScanTypeComplete.AutoSize = true;
            this.rdoScanTypeComplete.Location = new System.Drawing.Point(193, 25);
            this.rdoScanTypeComplete.Name = "rdoScanTypeComplete";
            this.rdoScanTypeComplete.Size = new System.Drawing.Size(77, 19);
            this.rdoScanTypeComplete.TabIndex = 7;
            this.rdoScanTypeComplete.Text = "Complete";
            this.rdoScanTypeComplete.UseVisualStyleBackColor = true;
            // 
            // rdoScanTypeActive
            // 
            this.rdoScanTypeActive.AutoSize = true;
            this.rdoScanTypeActive.Location = new System.Drawing.Point(129, 25);
            this.rdoScanTypeActive.Name = "rdoScanTypeActive";
            this.rdoScanTypeActive.Size = new System.Drawing.Size(58, 19);
            this.rdoScanTypeActive.TabIndex = 6;
            this.rdoScanTypeActive.Text = "Active";
            this.rdoScanTypeActive.UseVisualStyleBackColor = true;
            // 
            // rdoScanTypeCustom
            // 
            this.rdoScanTypeCustom.AutoSize = true;
            this.rdoScanTypeCustom.Location = new System.Drawing.Point(276, 25);
            this.rdoScanTypeCustom.Name = "rdoScanTypeCustom";
            this.rdoScanTypeCustom.Size = new System.Drawing.Size(67, 19);
            this.rdoScanTypeCustom.TabIndex = 5;
            this.rdoScanTypeCustom.Text = "Custom";
            this.rdoScanTypeCustom.UseVisualStyleBackColor = true;
            this.rdoScanTypeCustom.CheckedChanged += new System.EventHandler(this.rdoScanTypeCustom_CheckedChanged);
            // 
            // rdoScanTypeFull
            // 
            this.rdoScanTypeFull.AutoSize = true;
            this.rdoScanTypeFull.Location = new System.Drawing.Point(78, 25);
            this.rdoScanTypeFull.Name = "rdoScanTypeFull";
            this.rdoScanTypeFull.Size = new System.Drawing.Size(44, 19);
            this.rdoScanTypeFull.TabIndex = 4;
            this.rdoScanTypeFull.Text = "Full";
            this.rdoScanTypeFull.UseVisualStyleBackColor = true;
            // 
            // rdoScanTypeQuick
            // 
            this.rdoScanTypeQuick.AutoSize = true;
            this.rdoScanTypeQuick.Checked = true;
            this.rdoScanTypeQuick.Location = new System.Drawing.Point(14, 25);
            this.rdoScanTypeQuick.Name = "rdoScanTypeQuick";
            this.rdoScanTypeQuick.Size = new System.Drawing.Size(56, 19);
            this.rdoScanTypeQuick.TabIndex = 3;
            this.rdoScanTypeQuick.TabStop = true;
            this.rdoScanTypeQuick.Text = "Quick";
            this.rdoScanTypeQuick.UseVisualStyleBackColor = true;
            // 
            // cmdScan
            // 
            this.cmdScan.Location = new System.Drawing.Point(14, 109);
            this.cmdScan.Name = "cmdScan";
            this.cmdScan.Size = new System.Drawing.Size(106, 34);
            this.cmdScan.TabIndex = 2;
            this.cmdScan.Text = "Scan";
            this.cmdScan.UseVisualStyleBackColor = true;
            this.cmdScan.Click += new System.EventHandler(this.cmdScan_Click);
            // 
            // tabPageScanOnAccess
            // 
            this.tabPageScanOnAccess.Controls.Add(this.groupBox4);
            this.tabPageScanOnAccess.Controls.Add(this.groupBox3);
            this.tabPageScanOnAccess.Location = new System.Drawing.Point(4, 22);
            this.tabPageScanOnAccess.Name = "tabPageScanOnAccess";
            this.tabPageScanOnAccess.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageScanOnAccess.Size = new System.Drawing.Size(997, 788);
            this.tabPageScanOnAccess.TabIndex = 2;
            this.tabPageScanOnAccess.Text = "Scan.OnAccess";
            this.tabPageScanOnAccess.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listOnAccessDiagnostics);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(10, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox4.Size = new System.Drawing.Size(977, 674);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Diagnostics";
            // 
            // listOnAccessDiagnostics
            // 
            this.listOnAccessDiagnostics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listOnAccessDiagnostics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.listOnAccessDiagnostics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOnAccessDiagnostics.FullRowSelect = true;
            this.listOnAccessDiagnostics.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listOnAccessDiagnostics.Location = new System.Drawing.Point(5, 21);
            this.listOnAccessDiagnostics.Name = "listOnAccessDiagnostics";
            this.listOnAccessDiagnostics.Size = new System.Drawing.Size(967, 648);
            this.listOnAccessDiagnostics.TabIndex = 0;
            this.listOnAccessDiagnostics.UseCompatibleStateImageBehavior = false;
            this.listOnAccessDiagnostics.View = System.Windows.Forms.View.Details;
            this.listOnAccessDiagnostics.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listOnAccessDiagnostics_MouseDoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 950;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ckOnAccessRansomware);
            this.groupBox3.Controls.Add(this.ckOnAccessEMonitorOnly);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledBrowserAssets);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledOffice);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledExtensions);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledSuspicious);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledPatchingProtection);
            this.groupBox3.Controls.Add(this.ckOnAccessEventLoggingEnabled);
            this.groupBox3.Controls.Add(this.ckOnAccessFileOnAccess);
            this.groupBox3.Controls.Add(this.ckOnAccessProcessOnAccess);
            this.groupBox3.Controls.Add(this.ckOnAccessNetworkProtection);
            this.groupBox3.Controls.Add(this.ckOnAccessEnabledInjectionProtection);
            this.groupBox3.Controls.Add(this.cmdOnAccessStartStop);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(977, 94);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // ckOnAccessRansomware
            // 
            this.ckOnAccessRansomware.AutoSize = true;
            this.ckOnAccessRansomware.Checked = true;
            this.ckOnAccessRansomware.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessRansomware.Location = new System.Drawing.Point(242, 20);
            this.ckOnAccessRansomware.Name = "ckOnAccessRansomware";
            this.ckOnAccessRansomware.Size = new System.Drawing.Size(146, 19);
            this.ckOnAccessRansomware.TabIndex = 37;
            this.ckOnAccessRansomware.Text = "RansomwareOnAccess";
            this.ckOnAccessRansomware.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEMonitorOnly
            // 
            this.ckOnAccessEMonitorOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckOnAccessEMonitorOnly.AutoSize = true;
            this.ckOnAccessEMonitorOnly.Location = new System.Drawing.Point(725, 20);
            this.ckOnAccessEMonitorOnly.Name = "ckOnAccessEMonitorOnly";
            this.ckOnAccessEMonitorOnly.Size = new System.Drawing.Size(94, 19);
            this.ckOnAccessEMonitorOnly.TabIndex = 36;
            this.ckOnAccessEMonitorOnly.Text = "MonitorOnly";
            this.ckOnAccessEMonitorOnly.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(529, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 15);
            this.label5.TabIndex = 35;
            this.label5.Text = "FileOnAccess";
            // 
            // ckOnAccessEnabledBrowserAssets
            // 
            this.ckOnAccessEnabledBrowserAssets.AutoSize = true;
            this.ckOnAccessEnabledBrowserAssets.Checked = true;
            this.ckOnAccessEnabledBrowserAssets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessEnabledBrowserAssets.Location = new System.Drawing.Point(619, 60);
            this.ckOnAccessEnabledBrowserAssets.Name = "ckOnAccessEnabledBrowserAssets";
            this.ckOnAccessEnabledBrowserAssets.Size = new System.Drawing.Size(101, 19);
            this.ckOnAccessEnabledBrowserAssets.TabIndex = 34;
            this.ckOnAccessEnabledBrowserAssets.Text = "BrowserAssets";
            this.ckOnAccessEnabledBrowserAssets.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEnabledOffice
            // 
            this.ckOnAccessEnabledOffice.AutoSize = true;
            this.ckOnAccessEnabledOffice.Checked = true;
            this.ckOnAccessEnabledOffice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessEnabledOffice.Location = new System.Drawing.Point(726, 60);
            this.ckOnAccessEnabledOffice.Name = "ckOnAccessEnabledOffice";
            this.ckOnAccessEnabledOffice.Size = new System.Drawing.Size(58, 19);
            this.ckOnAccessEnabledOffice.TabIndex = 33;
            this.ckOnAccessEnabledOffice.Text = "Office";
            this.ckOnAccessEnabledOffice.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEnabledExtensions
            // 
            this.ckOnAccessEnabledExtensions.AutoSize = true;
            this.ckOnAccessEnabledExtensions.Checked = true;
            this.ckOnAccessEnabledExtensions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessEnabledExtensions.Location = new System.Drawing.Point(532, 60);
            this.ckOnAccessEnabledExtensions.Name = "ckOnAccessEnabledExtensions";
            this.ckOnAccessEnabledExtensions.Size = new System.Drawing.Size(81, 19);
            this.ckOnAccessEnabledExtensions.TabIndex = 32;
            this.ckOnAccessEnabledExtensions.Text = "Extensions";
            this.ckOnAccessEnabledExtensions.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(254, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 15);
            this.label4.TabIndex = 31;
            this.label4.Text = "ProcessOnAccess";
            // 
            // ckOnAccessEnabledSuspicious
            // 
            this.ckOnAccessEnabledSuspicious.AutoSize = true;
            this.ckOnAccessEnabledSuspicious.Checked = true;
            this.ckOnAccessEnabledSuspicious.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessEnabledSuspicious.Location = new System.Drawing.Point(140, 60);
            this.ckOnAccessEnabledSuspicious.Name = "ckOnAccessEnabledSuspicious";
            this.ckOnAccessEnabledSuspicious.Size = new System.Drawing.Size(82, 19);
            this.ckOnAccessEnabledSuspicious.TabIndex = 30;
            this.ckOnAccessEnabledSuspicious.Text = "Suspicious";
            this.ckOnAccessEnabledSuspicious.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEnabledPatchingProtection
            // 
            this.ckOnAccessEnabledPatchingProtection.AutoSize = true;
            this.ckOnAccessEnabledPatchingProtection.Location = new System.Drawing.Point(333, 60);
            this.ckOnAccessEnabledPatchingProtection.Name = "ckOnAccessEnabledPatchingProtection";
            this.ckOnAccessEnabledPatchingProtection.Size = new System.Drawing.Size(73, 19);
            this.ckOnAccessEnabledPatchingProtection.TabIndex = 29;
            this.ckOnAccessEnabledPatchingProtection.Text = "Patching";
            this.ckOnAccessEnabledPatchingProtection.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEventLoggingEnabled
            // 
            this.ckOnAccessEventLoggingEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckOnAccessEventLoggingEnabled.AutoSize = true;
            this.ckOnAccessEventLoggingEnabled.Location = new System.Drawing.Point(829, 20);
            this.ckOnAccessEventLoggingEnabled.Name = "ckOnAccessEventLoggingEnabled";
            this.ckOnAccessEventLoggingEnabled.Size = new System.Drawing.Size(141, 19);
            this.ckOnAccessEventLoggingEnabled.TabIndex = 28;
            this.ckOnAccessEventLoggingEnabled.Text = "EventLoggingEnabled";
            this.ckOnAccessEventLoggingEnabled.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessFileOnAccess
            // 
            this.ckOnAccessFileOnAccess.AutoSize = true;
            this.ckOnAccessFileOnAccess.Checked = true;
            this.ckOnAccessFileOnAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessFileOnAccess.Location = new System.Drawing.Point(140, 20);
            this.ckOnAccessFileOnAccess.Name = "ckOnAccessFileOnAccess";
            this.ckOnAccessFileOnAccess.Size = new System.Drawing.Size(96, 19);
            this.ckOnAccessFileOnAccess.TabIndex = 27;
            this.ckOnAccessFileOnAccess.Text = "FileOnAccess";
            this.ckOnAccessFileOnAccess.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessProcessOnAccess
            // 
            this.ckOnAccessProcessOnAccess.AutoSize = true;
            this.ckOnAccessProcessOnAccess.Checked = true;
            this.ckOnAccessProcessOnAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessProcessOnAccess.Location = new System.Drawing.Point(16, 20);
            this.ckOnAccessProcessOnAccess.Name = "ckOnAccessProcessOnAccess";
            this.ckOnAccessProcessOnAccess.Size = new System.Drawing.Size(118, 19);
            this.ckOnAccessProcessOnAccess.TabIndex = 26;
            this.ckOnAccessProcessOnAccess.Text = "ProcessOnAccess";
            this.ckOnAccessProcessOnAccess.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessNetworkProtection
            // 
            this.ckOnAccessNetworkProtection.AutoSize = true;
            this.ckOnAccessNetworkProtection.Checked = true;
            this.ckOnAccessNetworkProtection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessNetworkProtection.Location = new System.Drawing.Point(410, 60);
            this.ckOnAccessNetworkProtection.Name = "ckOnAccessNetworkProtection";
            this.ckOnAccessNetworkProtection.Size = new System.Drawing.Size(71, 19);
            this.ckOnAccessNetworkProtection.TabIndex = 20;
            this.ckOnAccessNetworkProtection.Text = "Network";
            this.ckOnAccessNetworkProtection.UseVisualStyleBackColor = true;
            // 
            // ckOnAccessEnabledInjectionProtection
            // 
            this.ckOnAccessEnabledInjectionProtection.AutoSize = true;
            this.ckOnAccessEnabledInjectionProtection.Checked = true;
            this.ckOnAccessEnabledInjectionProtection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckOnAccessEnabledInjectionProtection.Location = new System.Drawing.Point(257, 60);
            this.ckOnAccessEnabledInjectionProtection.Name = "ckOnAccessEnabledInjectionProtection";
            this.ckOnAccessEnabledInjectionProtection.Size = new System.Drawing.Size(72, 19);
            this.ckOnAccessEnabledInjectionProtection.TabIndex = 19;
            this.ckOnAccessEnabledInjectionProtection.Text = "Injection";
            this.ckOnAccessEnabledInjectionProtection.UseVisualStyleBackColor = true;
            // 
            // cmdOnAccessStartStop
            // 
            this.cmdOnAccessStartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOnAccessStartStop.Location = new System.Drawing.Point(14, 47);
            this.cmdOnAccessStartStop.Name = "cmdOnAccessStartStop";
            this.cmdOnAccessStartStop.Size = new System.Drawing.Size(106, 34);
            this.cmdOnAccessStartStop.TabIndex = 2;
            this.cmdOnAccessStartStop.Text = "Start";
            this.cmdOnAccessStartStop.UseVisualStyleBackColor = true;
            this.cmdOnAccessStartStop.Click += new System.EventHandler(this.cmdOnAccessStartStop_Click);
            // 
            // tabPageQuarantine
            // 
            this.tabPageQuarantine.Controls.Add(this.panel1);
            this.tabPageQuarantine.Controls.Add(this.groupBox7);
            this.tabPageQuarantine.Controls.Add(this.groupBox6);
            this.tabPageQuarantine.Location = new System.Drawing.Point(4, 22);
            this.tabPageQuarantine.Name = "tabPageQuarantine";
            this.tabPageQuarantine.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageQuarantine.Size = new System.Drawing.Size(997, 788);
            this.tabPageQuarantine.TabIndex = 4;
            this.tabPageQuarantine.Text = " Quarantine ";
            this.tabPageQuarantine.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtQuarantineResults);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 254);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel1.Size = new System.Drawing.Size(977, 524);
            this.panel1.TabIndex = 8;
            // 
            // txtQuarantineResults
            // 
            this.txtQuarantineResults.AcceptsReturn = true;
            this.txtQuarantineResults.AcceptsTab = true;
            this.txtQuarantineResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQuarantineResults.Location = new System.Drawing.Point(0, 10);
            this.txtQuarantineResults.Multiline = true;
            this.txtQuarantineResults.Name = "txtQuarantineResults";
            this.txtQuarantineResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuarantineResults.Size = new System.Drawing.Size(977, 514);
            this.txtQuarantineResults.TabIndex = 4;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ckQuarantineFolderForceInternal);
            this.groupBox7.Controls.Add(this.txtQuarantineFolder);
            this.groupBox7.Controls.Add(this.cmdQuarantineFolderSelect);
            this.groupBox7.Controls.Add(this.cmdQuarantineFolder);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(10, 121);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(977, 133);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ScanDetectionObjects";
            // 
            // ckQuarantineFolderForceInternal
            // 
            this.ckQuarantineFolderForceInternal.AutoSize = true;
            this.ckQuarantineFolderForceInternal.Checked = true;
            this.ckQuarantineFolderForceInternal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckQuarantineFolderForceInternal.Location = new System.Drawing.Point(17, 60);
            this.ckQuarantineFolderForceInternal.Name = "ckQuarantineFolderForceInternal";
            this.ckQuarantineFolderForceInternal.Size = new System.Drawing.Size(98, 19);
            this.ckQuarantineFolderForceInternal.TabIndex = 16;
            this.ckQuarantineFolderForceInternal.Text = "Force Internal";
            this.ckQuarantineFolderForceInternal.UseVisualStyleBackColor = true;
            // 
            // txtQuarantineFolder
            // 
            this.txtQuarantineFolder.AllowDrop = true;
            this.txtQuarantineFolder.Location = new System.Drawing.Point(115, 22);
            this.txtQuarantineFolder.Name = "txtQuarantineFolder";
            this.txtQuarantineFolder.Size = new System.Drawing.Size(849, 23);
            this.txtQuarantineFolder.TabIndex = 15;
            // 
            // cmdQuarantineFolderSelect
            // 
            this.cmdQuarantineFolderSelect.Location = new System.Drawing.Point(14, 21);
            this.cmdQuarantineFolderSelect.Name = "cmdQuarantineFolderSelect";
            this.cmdQuarantineFolderSelect.Size = new System.Drawing.Size(95, 25);
            this.cmdQuarantineFolderSelect.TabIndex = 14;
            this.cmdQuarantineFolderSelect.Text = "Select Folder";
            this.cmdQuarantineFolderSelect.UseVisualStyleBackColor = true;
            this.cmdQuarantineFolderSelect.Click += new System.EventHandler(this.cmdQuarantineFolderSelect_Click);
            // 
            // cmdQuarantineFolder
            // 
            this.cmdQuarantineFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdQuarantineFolder.Location = new System.Drawing.Point(14, 85);
            this.cmdQuarantineFolder.Name = "cmdQuarantineFolder";
            this.cmdQuarantineFolder.Size = new System.Drawing.Size(106, 34);
            this.cmdQuarantineFolder.TabIndex = 1;
            this.cmdQuarantineFolder.Text = "Quarantine";
            this.cmdQuarantineFolder.UseVisualStyleBackColor = true;
            this.cmdQuarantineFolder.Click += new System.EventHandler(this.cmdQuarantineFolder_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtQuarantineFile);
            this.groupBox6.Controls.Add(this.cmdQuarantineFileSelect);
            this.groupBox6.Controls.Add(this.cmdQuarantineFile);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(10, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(977, 111);
            this.groupBox6.TabIndex = 3;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "File";
            // 
            // txtQuarantineFile
            // 
            this.txtQuarantineFile.Location = new System.Drawing.Point(115, 22);
            this.txtQuarantineFile.Name = "txtQuarantineFile";
            this.txtQuarantineFile.Size = new System.Drawing.Size(849, 23);
            this.txtQuarantineFile.TabIndex = 15;
            // 
            // cmdQuarantineFileSelect
            // 
            this.cmdQuarantineFileSelect.Location = new System.Drawing.Point(14, 21);
            this.cmdQuarantineFileSelect.Name = "cmdQuarantineFileSelect";
            this.cmdQuarantineFileSelect.Size = new System.Drawing.Size(95, 25);
            this.cmdQuarantineFileSelect.TabIndex = 14;
            this.cmdQuarantineFileSelect.Text = "Select File";
            this.cmdQuarantineFileSelect.UseVisualStyleBackColor = true;
            this.cmdQuarantineFileSelect.Click += new System.EventHandler(this.cmdQuarantineFileSelect_Click);
            // 
            // cmdQuarantineFile
            // 
            this.cmdQuarantineFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdQuarantineFile.Location = new System.Drawing.Point(14, 63);
            this.cmdQuarantineFile.Name = "cmdQuarantineFile";
            this.cmdQuarantineFile.Size = new System.Drawing.Size(106, 34);
            this.cmdQuarantineFile.TabIndex = 1;
            this.cmdQuarantineFile.Text = "Quarantine";
            this.cmdQuarantineFile.UseVisualStyleBackColor = true;
            this.cmdQuarantineFile.Click += new System.EventHandler(this.cmdQuarantineFile_Click);
            // 
            // tabPageService
            // 
            this.tabPageService.Controls.Add(this.groupBox9);
            this.tabPageService.Controls.Add(this.groupBox8);
            this.tabPageService.Controls.Add(this.cmdServiceRefresh);
            this.tabPageService.Controls.Add(this.panelService);
            this.tabPageService.Location = new System.Drawing.Point(4, 22);
            this.tabPageService.Name = "tabPageService";
            this.tabPageService.Size = new System.Drawing.Size(997, 788);
            this.tabPageService.TabIndex = 3;
            this.tabPageService.Text = "  Service  ";
            this.tabPageService.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.listViewServiceOnAccess);
            this.groupBox9.Location = new System.Drawing.Point(8, 274);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox9.Size = new System.Drawing.Size(977, 502);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Diagnostics";
            // 
            // listViewServiceOnAccess
            // 
            this.listViewServiceOnAccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewServiceOnAccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
            this.listViewServiceOnAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewServiceOnAccess.FullRowSelect = true;
            this.listViewServiceOnAccess.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewServiceOnAccess.Location = new System.Drawing.Point(5, 21);
            this.listViewServiceOnAccess.Name = "listViewServiceOnAccess";
            this.listViewServiceOnAccess.Size = new System.Drawing.Size(967, 476);
            this.listViewServiceOnAccess.TabIndex = 0;
            this.listViewServiceOnAccess.UseCompatibleStateImageBehavior = false;
            this.listViewServiceOnAccess.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 950;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.listViewServiceMessages);
            this.groupBox8.Location = new System.Drawing.Point(8, 105);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox8.Size = new System.Drawing.Size(979, 168);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Messages Received";
            // 
            // listViewServiceMessages
            // 
            this.listViewServiceMessages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewServiceMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.listViewServiceMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewServiceMessages.FullRowSelect = true;
            this.listViewServiceMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewServiceMessages.Location = new System.Drawing.Point(5, 21);
            this.listViewServiceMessages.Name = "listViewServiceMessages";
            this.listViewServiceMessages.Size = new System.Drawing.Size(969, 142);
            this.listViewServiceMessages.TabIndex = 0;
            this.listViewServiceMessages.UseCompatibleStateImageBehavior = false;
            this.listViewServiceMessages.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 950;
            // 
            // cmdServiceRefresh
            // 
            this.cmdServiceRefresh.Location = new System.Drawing.Point(19, 6);
            this.cmdServiceRefresh.Name = "cmdServiceRefresh";
            this.cmdServiceRefresh.Size = new System.Drawing.Size(65, 22);
            this.cmdServiceRefresh.TabIndex = 1;
            this.cmdServiceRefresh.Text = "Refresh";
            this.cmdServiceRefresh.UseVisualStyleBackColor = true;
            this.cmdServiceRefresh.Click += new System.EventHandler(this.cmdServiceRefresh_Click);
            // 
            // panelService
            // 
            this.panelService.Controls.Add(this.cmdServiceOnAccessStatus);
            this.panelService.Controls.Add(this.cmdServiceOnAccessStop);
            this.panelService.Controls.Add(this.cmdServiceOnAccessStart);
            this.panelService.Controls.Add(this.cmdServiceEcho);
            this.panelService.Controls.Add(this.cmdServiceDisconnect);
            this.panelService.Controls.Add(this.cmdServiceConnect);
            this.panelService.Controls.Add(this.cmdServiceStop);
            this.panelService.Controls.Add(this.cmdServiceStart);
            this.panelService.Enabled = false;
            this.panelService.Location = new System.Drawing.Point(10, 10);
            this.panelService.Name = "panelService";
            this.panelService.Size = new System.Drawing.Size(977, 94);
            this.panelService.TabIndex = 0;
            this.panelService.TabStop = false;
            this.panelService.Text = "                        Service Controller";
            // 
            // cmdServiceOnAccessStatus
            // 
            this.cmdServiceOnAccessStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceOnAccessStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServiceOnAccessStatus.Location = new System.Drawing.Point(778, 33);
            this.cmdServiceOnAccessStatus.Name = "cmdServiceOnAccessStatus";
            this.cmdServiceOnAccessStatus.Size = new System.Drawing.Size(94, 34);
            this.cmdServiceOnAccessStatus.TabIndex = 10;
            this.cmdServiceOnAccessStatus.Text = "OnAccessState";
            this.cmdServiceOnAccessStatus.UseVisualStyleBackColor = true;
            this.cmdServiceOnAccessStatus.Click += new System.EventHandler(this.cmdServiceOnAccessStatus_Click);
            // 
            // cmdServiceOnAccessStop
            // 
            this.cmdServiceOnAccessStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceOnAccessStop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServiceOnAccessStop.Location = new System.Drawing.Point(683, 33);
            this.cmdServiceOnAccessStop.Name = "cmdServiceOnAccessStop";
            this.cmdServiceOnAccessStop.Size = new System.Drawing.Size(90, 34);
            this.cmdServiceOnAccessStop.TabIndex = 9;
            this.cmdServiceOnAccessStop.Text = "OnAccessStop";
            this.cmdServiceOnAccessStop.UseVisualStyleBackColor = true;
            this.cmdServiceOnAccessStop.Click += new System.EventHandler(this.cmdServiceOnAccessStop_Click);
            // 
            // cmdServiceOnAccessStart
            // 
            this.cmdServiceOnAccessStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceOnAccessStart.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServiceOnAccessStart.Location = new System.Drawing.Point(587, 33);
            this.cmdServiceOnAccessStart.Name = "cmdServiceOnAccessStart";
            this.cmdServiceOnAccessStart.Size = new System.Drawing.Size(90, 34);
            this.cmdServiceOnAccessStart.TabIndex = 8;
            this.cmdServiceOnAccessStart.Text = "OnAccessStart";
            this.cmdServiceOnAccessStart.UseVisualStyleBackColor = true;
            this.cmdServiceOnAccessStart.Click += new System.EventHandler(this.cmdServiceOnAccessStart_Click);
            // 
            // cmdServiceEcho
            // 
            this.cmdServiceEcho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceEcho.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServiceEcho.Location = new System.Drawing.Point(877, 33);
            this.cmdServiceEcho.Name = "cmdServiceEcho";
            this.cmdServiceEcho.Size = new System.Drawing.Size(90, 34);
            this.cmdServiceEcho.TabIndex = 7;
            this.cmdServiceEcho.Text = "Echo";
            this.cmdServiceEcho.UseVisualStyleBackColor = true;
            this.cmdServiceEcho.Click += new System.EventHandler(this.cmdServiceEcho_Click);
            // 
            // cmdServiceDisconnect
            // 
            this.cmdServiceDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceDisconnect.Location = new System.Drawing.Point(354, 33);
            this.cmdServiceDisconnect.Name = "cmdServiceDisconnect";
            this.cmdServiceDisconnect.Size = new System.Drawing.Size(106, 34);
            this.cmdServiceDisconnect.TabIndex = 6;
            this.cmdServiceDisconnect.Text = "Disconnect";
            this.cmdServiceDisconnect.UseVisualStyleBackColor = true;
            this.cmdServiceDisconnect.Click += new System.EventHandler(this.cmdServiceDisconnect_Click);
            // 
            // cmdServiceConnect
            // 
            this.cmdServiceConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceConnect.Location = new System.Drawing.Point(242, 33);
            this.cmdServiceConnect.Name = "cmdServiceConnect";
            this.cmdServiceConnect.Size = new System.Drawing.Size(106, 34);
            this.cmdServiceConnect.TabIndex = 5;
            this.cmdServiceConnect.Text = "Connect";
            this.cmdServiceConnect.UseVisualStyleBackColor = true;
            this.cmdServiceConnect.Click += new System.EventHandler(this.cmdServiceConnect_Click);
            // 
            // cmdServiceStop
            // 
            this.cmdServiceStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceStop.Location = new System.Drawing.Point(130, 33);
            this.cmdServiceStop.Name = "cmdServiceStop";
            this.cmdServiceStop.Size = new System.Drawing.Size(106, 34);
            this.cmdServiceStop.TabIndex = 4;
            this.cmdServiceStop.Text = "Stop Service";
            this.cmdServiceStop.UseVisualStyleBackColor = true;
            this.cmdServiceStop.Click += new System.EventHandler(this.cmdServiceStop_Click);
            // 
            // cmdServiceStart
            // 
            this.cmdServiceStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdServiceStart.Location = new System.Drawing.Point(18, 33);
            this.cmdServiceStart.Name = "cmdServiceStart";
            this.cmdServiceStart.Size = new System.Drawing.Size(106, 34);
            this.cmdServiceStart.TabIndex = 3;
            this.cmdServiceStart.Text = "Start Service";
            this.cmdServiceStart.UseVisualStyleBackColor = true;
            this.cmdServiceStart.Click += new System.EventHandler(this.cmdServiceStart_Click);
            // 
            // openFileDialogFileScanner
            // 
            this.openFileDialogFileScanner.FileName = "openFileDialog1";
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1025, 834);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "rsEngine.Tester";
            this.tabControlMain.ResumeLayout(false);
            this.tabPageScanner.ResumeLayout(false);
            this.panelScannerResults.ResumeLayout(false);
            this.panelScannerResults.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxScannerString.ResumeLayout(false);
            this.groupBoxScannerString.PerformLayout();
            this.tabPageScanOnDemand.ResumeLayout(false);
            this.groupScanResults.ResumeLayout(false);
            this.groupScanProgress.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageScanOnAccess.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageQuarantine.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPageService.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.panelService.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageScanner;
        private System.Windows.Forms.TabPage tabPageScanOnDemand;
        private System.Windows.Forms.GroupBox groupBoxScannerString;
        private System.Windows.Forms.TextBox txtScannerString;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button cmdScannerFile;
        private System.Windows.Forms.Button cmdScannerString;
        private System.Windows.Forms.RadioButton rdoScannerArgumentUndefined;
        private System.Windows.Forms.RadioButton rdoScannerArgumentLNK;
        private System.Windows.Forms.RadioButton rdoScannerArgumentASEP;
        private System.Windows.Forms.RadioButton rdoScannerArgumentProcess;
        private System.Windows.Forms.RadioButton rdoScannerGeneric;
        private System.Windows.Forms.TextBox txtScannerStringFilePath;
        private System.Windows.Forms.RadioButton rdoScannerScript;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdoScannerScriptFromContainer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtScannerFileFilePathFudged;
        private System.Windows.Forms.CheckBox ckScannerFileExternal;
        private System.Windows.Forms.CheckBox ckScannerFileInternal;
        private System.Windows.Forms.TextBox txtScannerFileFilePath;
        private System.Windows.Forms.Button cmdScannerFilePath;
        private System.Windows.Forms.OpenFileDialog openFileDialogFileScanner;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdScan;
        private System.Windows.Forms.RadioButton rdoScanTypeFull;
        private System.Windows.Forms.RadioButton rdoScanTypeQuick;
        private System.Windows.Forms.RadioButton rdoScanTypeCustom;
        private System.Windows.Forms.RadioButton rdoScanTypeActive;
        private System.Windows.Forms.RadioButton rdoScanTypeComplete;
        private System.Windows.Forms.CheckBox ckScanSuspiciousEnabled;
        private System.Windows.Forms.CheckBox ckScanScanPrograms;
        private System.Windows.Forms.CheckBox ckScanScanCertificates;
        private System.Windows.Forms.CheckBox ckScanScanLocalStorage;
        private System.Windows.Forms.CheckBox ckScanScanCookies;
        private System.Windows.Forms.CheckBox ckScanScanPDF;
        private System.Windows.Forms.CheckBox ckScanScanArchive;
        private System.Windows.Forms.CheckBox ckScanScanMSI;
        private System.Windows.Forms.CheckBox ckScanScanOOXML;
        private System.Windows.Forms.CheckBox ckScanScanOLECF;
        private System.Windows.Forms.CheckBox ckScanDetectRuntimePackers;
        private System.Windows.Forms.Button cmdScanPauseResume;
        private System.Windows.Forms.Button cmdScanCancel;
        private System.Windows.Forms.GroupBox groupScanResults;
        private System.Windows.Forms.GroupBox groupScanProgress;
        private System.Windows.Forms.ProgressBar progressScan;
        private System.Windows.Forms.ListBox listScan;
        private System.Windows.Forms.ListView listViewScanResults;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tabPageScanOnAccess;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button cmdOnAccessStartStop;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabPage tabPageService;
        private System.Windows.Forms.ListView listOnAccessDiagnostics;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.CheckBox ckOnAccessNetworkProtection;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledInjectionProtection;
        private System.Windows.Forms.Panel panelScannerResults;
        private System.Windows.Forms.TextBox txtScannerResults;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtScannerProcess;
        private System.Windows.Forms.Button cmdScannerProcess;
        private System.Windows.Forms.RadioButton rdoScannerScriptMacro;
        private System.Windows.Forms.RadioButton rdoScannerScriptLNK;
        private System.Windows.Forms.RadioButton rdoScannerScriptASEP;
        private System.Windows.Forms.RadioButton rdoScannerScriptExtension;
        private System.Windows.Forms.TabPage tabPageQuarantine;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtQuarantineFile;
        private System.Windows.Forms.Button cmdQuarantineFileSelect;
        private System.Windows.Forms.Button cmdQuarantineFile;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox txtQuarantineFolder;
        private System.Windows.Forms.Button cmdQuarantineFolderSelect;
        private System.Windows.Forms.Button cmdQuarantineFolder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtQuarantineResults;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox ckQuarantineFolderForceInternal;
        private System.Windows.Forms.CheckBox ckScanCheckSignatures;
        private System.Windows.Forms.RadioButton ckScannerURL;
        private System.Windows.Forms.CheckBox ckOnAccessFileOnAccess;
        private System.Windows.Forms.CheckBox ckOnAccessProcessOnAccess;
        private System.Windows.Forms.RadioButton rdoScannerHTMLCHM;
        private System.Windows.Forms.CheckBox ckScanScanInstallers;
        private System.Windows.Forms.CheckBox ckScanScanCHM;
        internal System.Windows.Forms.CheckBox ckOnAccessEventLoggingEnabled;
        private System.Windows.Forms.CheckBox ckScanVirtualized;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledPatchingProtection;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledSuspicious;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledBrowserAssets;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledOffice;
        private System.Windows.Forms.CheckBox ckOnAccessEnabledExtensions;
        private System.Windows.Forms.TextBox txtScanTypeCustom;
        internal System.Windows.Forms.CheckBox ckOnAccessEMonitorOnly;
        private System.Windows.Forms.RadioButton ckScannerBrowserScript;
        private System.Windows.Forms.RadioButton ckScannerBrowserHTML;
        private System.Windows.Forms.RadioButton rdoScannerHTMLHTA;


        private System.Windows.Forms.GroupBox panelService;
        private System.Windows.Forms.Button cmdServiceStart;
        private System.Windows.Forms.Button cmdServiceStop;
        private System.Windows.Forms.Button cmdServiceDisconnect;
        private System.Windows.Forms.Button cmdServiceConnect;
        private System.Windows.Forms.Button cmdServiceRefresh;
        private System.Windows.Forms.Button cmdServiceEcho;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ListView listViewServiceMessages;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ListView listViewServiceOnAccess;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button cmdServiceOnAccessStop;
        private System.Windows.Forms.Button cmdServiceOnAccessStart;
        private System.Windows.Forms.Button cmdServiceOnAccessStatus;
        private System.Windows.Forms.CheckBox ckOnAccessRansomware;
    }
}
