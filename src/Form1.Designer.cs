namespace DuplicateSongFinder
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.label_FolderInfo = new System.Windows.Forms.Label();
      this.m_TreeViewSrcFolder = new System.Windows.Forms.TreeView();
      this.m_ButtonFolderMoveDown = new System.Windows.Forms.Button();
      this.m_ButtonFolderMoveUp = new System.Windows.Forms.Button();
      this.m_ButtonRemFolder = new System.Windows.Forms.Button();
      this.m_ButtonAddFolder = new System.Windows.Forms.Button();
      this.m_ButtonDelDubs = new System.Windows.Forms.Button();
      this.m_ButtonScan = new System.Windows.Forms.Button();
      this.m_TreeViewHashes = new System.Windows.Forms.TreeView();
      this.m_LabelStatus = new System.Windows.Forms.Label();
      this.m_GroupBoxHashAlgs = new System.Windows.Forms.GroupBox();
      this.m_FlowLayoutPanelHashAlgorithms = new System.Windows.Forms.FlowLayoutPanel();
      this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
      this.m_PictureBoxAbout = new System.Windows.Forms.PictureBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.m_TabPageDirectories = new System.Windows.Forms.TabPage();
      this.m_ButtonFolderMoveBottom = new System.Windows.Forms.Button();
      this.m_ButtonFolderMoveTop = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.m_TabPageScan = new System.Windows.Forms.TabPage();
      this.m_TextBoxFileType = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.toolTip_filetype = new System.Windows.Forms.ToolTip(this.components);
      this.m_GroupBoxHashAlgs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxAbout)).BeginInit();
      this.tabControl1.SuspendLayout();
      this.m_TabPageDirectories.SuspendLayout();
      this.m_TabPageScan.SuspendLayout();
      this.SuspendLayout();
      // 
      // label_FolderInfo
      // 
      this.label_FolderInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label_FolderInfo.AutoSize = true;
      this.label_FolderInfo.Location = new System.Drawing.Point(3, 376);
      this.label_FolderInfo.Name = "label_FolderInfo";
      this.label_FolderInfo.Size = new System.Drawing.Size(356, 26);
      this.label_FolderInfo.TabIndex = 6;
      this.label_FolderInfo.Text = "in markierten Ordnern darf gelöscht werden\r\nbei Konflikten entscheidet die Reihenfolge (oben-behalten, unten-löschen)";
      // 
      // m_TreeViewSrcFolder
      // 
      this.m_TreeViewSrcFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_TreeViewSrcFolder.CheckBoxes = true;
      this.m_TreeViewSrcFolder.Location = new System.Drawing.Point(87, 6);
      this.m_TreeViewSrcFolder.Name = "m_TreeViewSrcFolder";
      this.m_TreeViewSrcFolder.Size = new System.Drawing.Size(614, 367);
      this.m_TreeViewSrcFolder.TabIndex = 5;
      this.m_TreeViewSrcFolder.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeViewSrcFolder_AfterCheck);
      // 
      // m_ButtonFolderMoveDown
      // 
      this.m_ButtonFolderMoveDown.Enabled = false;
      this.m_ButtonFolderMoveDown.Location = new System.Drawing.Point(6, 180);
      this.m_ButtonFolderMoveDown.Name = "m_ButtonFolderMoveDown";
      this.m_ButtonFolderMoveDown.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonFolderMoveDown.TabIndex = 4;
      this.m_ButtonFolderMoveDown.Text = "runter";
      this.m_ButtonFolderMoveDown.UseVisualStyleBackColor = true;
      this.m_ButtonFolderMoveDown.Click += new System.EventHandler(this.m_ButtonFolderMoveDown_Click);
      // 
      // m_ButtonFolderMoveUp
      // 
      this.m_ButtonFolderMoveUp.Enabled = false;
      this.m_ButtonFolderMoveUp.Location = new System.Drawing.Point(6, 151);
      this.m_ButtonFolderMoveUp.Name = "m_ButtonFolderMoveUp";
      this.m_ButtonFolderMoveUp.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonFolderMoveUp.TabIndex = 3;
      this.m_ButtonFolderMoveUp.Text = "hoch";
      this.m_ButtonFolderMoveUp.UseVisualStyleBackColor = true;
      this.m_ButtonFolderMoveUp.Click += new System.EventHandler(this.m_ButtonFolderMoveUp_Click);
      // 
      // m_ButtonRemFolder
      // 
      this.m_ButtonRemFolder.Enabled = false;
      this.m_ButtonRemFolder.Location = new System.Drawing.Point(6, 35);
      this.m_ButtonRemFolder.Name = "m_ButtonRemFolder";
      this.m_ButtonRemFolder.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonRemFolder.TabIndex = 1;
      this.m_ButtonRemFolder.Text = "Entfernen";
      this.m_ButtonRemFolder.UseVisualStyleBackColor = true;
      this.m_ButtonRemFolder.Click += new System.EventHandler(this.m_ButtonRemFolder_Click);
      // 
      // m_ButtonAddFolder
      // 
      this.m_ButtonAddFolder.Location = new System.Drawing.Point(6, 6);
      this.m_ButtonAddFolder.Name = "m_ButtonAddFolder";
      this.m_ButtonAddFolder.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonAddFolder.TabIndex = 0;
      this.m_ButtonAddFolder.Text = "Hinzufügen";
      this.m_ButtonAddFolder.UseVisualStyleBackColor = true;
      this.m_ButtonAddFolder.Click += new System.EventHandler(this.m_ButtonAddFolder_Click);
      // 
      // m_ButtonDelDubs
      // 
      this.m_ButtonDelDubs.Enabled = false;
      this.m_ButtonDelDubs.Location = new System.Drawing.Point(6, 35);
      this.m_ButtonDelDubs.Name = "m_ButtonDelDubs";
      this.m_ButtonDelDubs.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonDelDubs.TabIndex = 3;
      this.m_ButtonDelDubs.Text = "löschen";
      this.m_ButtonDelDubs.UseVisualStyleBackColor = true;
      this.m_ButtonDelDubs.Click += new System.EventHandler(this.m_ButtonDelDubs_Click);
      // 
      // m_ButtonScan
      // 
      this.m_ButtonScan.Enabled = false;
      this.m_ButtonScan.Location = new System.Drawing.Point(6, 6);
      this.m_ButtonScan.Name = "m_ButtonScan";
      this.m_ButtonScan.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonScan.TabIndex = 1;
      this.m_ButtonScan.Text = "Scannen";
      this.m_ButtonScan.UseVisualStyleBackColor = true;
      this.m_ButtonScan.Click += new System.EventHandler(this.m_ButtonScan_Click);
      // 
      // m_TreeViewHashes
      // 
      this.m_TreeViewHashes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.m_TreeViewHashes.Location = new System.Drawing.Point(87, 6);
      this.m_TreeViewHashes.Name = "m_TreeViewHashes";
      this.m_TreeViewHashes.Size = new System.Drawing.Size(614, 399);
      this.m_TreeViewHashes.TabIndex = 0;
      // 
      // m_LabelStatus
      // 
      this.m_LabelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.m_LabelStatus.AutoSize = true;
      this.m_LabelStatus.Location = new System.Drawing.Point(12, 450);
      this.m_LabelStatus.Name = "m_LabelStatus";
      this.m_LabelStatus.Size = new System.Drawing.Size(47, 13);
      this.m_LabelStatus.TabIndex = 2;
      this.m_LabelStatus.Text = "Statistik:";
      // 
      // m_GroupBoxHashAlgs
      // 
      this.m_GroupBoxHashAlgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.m_GroupBoxHashAlgs.AutoSize = true;
      this.m_GroupBoxHashAlgs.Controls.Add(this.m_FlowLayoutPanelHashAlgorithms);
      this.m_GroupBoxHashAlgs.Location = new System.Drawing.Point(4, 319);
      this.m_GroupBoxHashAlgs.Margin = new System.Windows.Forms.Padding(1);
      this.m_GroupBoxHashAlgs.Name = "m_GroupBoxHashAlgs";
      this.m_GroupBoxHashAlgs.Padding = new System.Windows.Forms.Padding(0);
      this.m_GroupBoxHashAlgs.Size = new System.Drawing.Size(85, 82);
      this.m_GroupBoxHashAlgs.TabIndex = 3;
      this.m_GroupBoxHashAlgs.TabStop = false;
      this.m_GroupBoxHashAlgs.Text = "Hash";
      // 
      // m_FlowLayoutPanelHashAlgorithms
      // 
      this.m_FlowLayoutPanelHashAlgorithms.AutoSize = true;
      this.m_FlowLayoutPanelHashAlgorithms.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FlowLayoutPanelHashAlgorithms.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.m_FlowLayoutPanelHashAlgorithms.Location = new System.Drawing.Point(0, 13);
      this.m_FlowLayoutPanelHashAlgorithms.Margin = new System.Windows.Forms.Padding(1);
      this.m_FlowLayoutPanelHashAlgorithms.Name = "m_FlowLayoutPanelHashAlgorithms";
      this.m_FlowLayoutPanelHashAlgorithms.Size = new System.Drawing.Size(85, 69);
      this.m_FlowLayoutPanelHashAlgorithms.TabIndex = 6;
      // 
      // m_ProgressBar
      // 
      this.m_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_ProgressBar.Location = new System.Drawing.Point(515, 450);
      this.m_ProgressBar.Name = "m_ProgressBar";
      this.m_ProgressBar.Size = new System.Drawing.Size(190, 15);
      this.m_ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.m_ProgressBar.TabIndex = 4;
      // 
      // m_PictureBoxAbout
      // 
      this.m_PictureBoxAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_PictureBoxAbout.Image = global::DuplicateSongFinder.Properties.Resources.Actions_help_about_icon;
      this.m_PictureBoxAbout.Location = new System.Drawing.Point(711, 449);
      this.m_PictureBoxAbout.Name = "m_PictureBoxAbout";
      this.m_PictureBoxAbout.Size = new System.Drawing.Size(16, 16);
      this.m_PictureBoxAbout.TabIndex = 5;
      this.m_PictureBoxAbout.TabStop = false;
      this.m_PictureBoxAbout.Click += new System.EventHandler(this.m_PictureBoxAbout_Click);
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.Controls.Add(this.m_TabPageDirectories);
      this.tabControl1.Controls.Add(this.m_TabPageScan);
      this.tabControl1.Location = new System.Drawing.Point(12, 12);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.Padding = new System.Drawing.Point(0, 0);
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(715, 431);
      this.tabControl1.TabIndex = 6;
      // 
      // m_TabPageDirectories
      // 
      this.m_TabPageDirectories.BackColor = System.Drawing.SystemColors.Control;
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonFolderMoveBottom);
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonFolderMoveTop);
      this.m_TabPageDirectories.Controls.Add(this.label1);
      this.m_TabPageDirectories.Controls.Add(this.label_FolderInfo);
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonAddFolder);
      this.m_TabPageDirectories.Controls.Add(this.m_TreeViewSrcFolder);
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonRemFolder);
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonFolderMoveDown);
      this.m_TabPageDirectories.Controls.Add(this.m_ButtonFolderMoveUp);
      this.m_TabPageDirectories.Location = new System.Drawing.Point(4, 22);
      this.m_TabPageDirectories.Name = "m_TabPageDirectories";
      this.m_TabPageDirectories.Padding = new System.Windows.Forms.Padding(3);
      this.m_TabPageDirectories.Size = new System.Drawing.Size(707, 405);
      this.m_TabPageDirectories.TabIndex = 0;
      this.m_TabPageDirectories.Text = "Ordner auswählen";
      // 
      // m_ButtonFolderMoveBottom
      // 
      this.m_ButtonFolderMoveBottom.Enabled = false;
      this.m_ButtonFolderMoveBottom.Location = new System.Drawing.Point(6, 209);
      this.m_ButtonFolderMoveBottom.Name = "m_ButtonFolderMoveBottom";
      this.m_ButtonFolderMoveBottom.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonFolderMoveBottom.TabIndex = 9;
      this.m_ButtonFolderMoveBottom.Text = "ganz runter";
      this.m_ButtonFolderMoveBottom.UseVisualStyleBackColor = true;
      // 
      // m_ButtonFolderMoveTop
      // 
      this.m_ButtonFolderMoveTop.Enabled = false;
      this.m_ButtonFolderMoveTop.Location = new System.Drawing.Point(6, 122);
      this.m_ButtonFolderMoveTop.Name = "m_ButtonFolderMoveTop";
      this.m_ButtonFolderMoveTop.Size = new System.Drawing.Size(75, 23);
      this.m_ButtonFolderMoveTop.TabIndex = 8;
      this.m_ButtonFolderMoveTop.Text = "ganz hoch";
      this.m_ButtonFolderMoveTop.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 109);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(67, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "Reihenfolge:";
      // 
      // m_TabPageScan
      // 
      this.m_TabPageScan.BackColor = System.Drawing.SystemColors.Control;
      this.m_TabPageScan.Controls.Add(this.m_TreeViewHashes);
      this.m_TabPageScan.Controls.Add(this.m_GroupBoxHashAlgs);
      this.m_TabPageScan.Controls.Add(this.m_TextBoxFileType);
      this.m_TabPageScan.Controls.Add(this.label2);
      this.m_TabPageScan.Controls.Add(this.m_ButtonDelDubs);
      this.m_TabPageScan.Controls.Add(this.m_ButtonScan);
      this.m_TabPageScan.Location = new System.Drawing.Point(4, 22);
      this.m_TabPageScan.Name = "m_TabPageScan";
      this.m_TabPageScan.Padding = new System.Windows.Forms.Padding(3);
      this.m_TabPageScan.Size = new System.Drawing.Size(707, 405);
      this.m_TabPageScan.TabIndex = 1;
      this.m_TabPageScan.Text = "Datei-Dubletten löschen";
      // 
      // m_TextBoxFileType
      // 
      this.m_TextBoxFileType.Location = new System.Drawing.Point(6, 145);
      this.m_TextBoxFileType.Name = "m_TextBoxFileType";
      this.m_TextBoxFileType.Size = new System.Drawing.Size(71, 20);
      this.m_TextBoxFileType.TabIndex = 5;
      this.m_TextBoxFileType.TextChanged += new System.EventHandler(this.m_TextBoxFileType_TextChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 129);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(71, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Dateiendung:";
      this.toolTip_filetype.SetToolTip(this.label2, "eine oder mehrere (durch | getrennte) Dateiendung(en)");
      // 
      // toolTip_filetype
      // 
      this.toolTip_filetype.IsBalloon = true;
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(739, 470);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.m_PictureBoxAbout);
      this.Controls.Add(this.m_ProgressBar);
      this.Controls.Add(this.m_LabelStatus);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Form1";
      this.Text = "Songbeamer - DubFinder";
      this.m_GroupBoxHashAlgs.ResumeLayout(false);
      this.m_GroupBoxHashAlgs.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxAbout)).EndInit();
      this.tabControl1.ResumeLayout(false);
      this.m_TabPageDirectories.ResumeLayout(false);
      this.m_TabPageDirectories.PerformLayout();
      this.m_TabPageScan.ResumeLayout(false);
      this.m_TabPageScan.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Button m_ButtonFolderMoveDown;
    private System.Windows.Forms.Button m_ButtonFolderMoveUp;
    private System.Windows.Forms.Button m_ButtonRemFolder;
    private System.Windows.Forms.Button m_ButtonAddFolder;
    private System.Windows.Forms.Button m_ButtonScan;
    private System.Windows.Forms.TreeView m_TreeViewHashes;
    private System.Windows.Forms.Label m_LabelStatus;
    private System.Windows.Forms.TreeView m_TreeViewSrcFolder;
    private System.Windows.Forms.GroupBox m_GroupBoxHashAlgs;
    private System.Windows.Forms.Button m_ButtonDelDubs;
    private System.Windows.Forms.Label label_FolderInfo;
    private System.Windows.Forms.ProgressBar m_ProgressBar;
    private System.Windows.Forms.PictureBox m_PictureBoxAbout;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage m_TabPageDirectories;
    private System.Windows.Forms.TabPage m_TabPageScan;
    private System.Windows.Forms.Button m_ButtonFolderMoveBottom;
    private System.Windows.Forms.Button m_ButtonFolderMoveTop;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox m_TextBoxFileType;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ToolTip toolTip_filetype;
    private System.Windows.Forms.FlowLayoutPanel m_FlowLayoutPanelHashAlgorithms;
  }
}
