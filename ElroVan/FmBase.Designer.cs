namespace ElroVan
{
    partial class FmBase
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmBase));
            this.menuPanel = new System.Windows.Forms.Panel();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnMstClient = new System.Windows.Forms.Button();
            this.btnHistoryList = new System.Windows.Forms.Button();
            this.btnClose1 = new System.Windows.Forms.Button();
            this.btnFormList = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.menuPanel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.menuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuPanel.Controls.Add(this.btnSetting);
            this.menuPanel.Controls.Add(this.btnMstClient);
            this.menuPanel.Controls.Add(this.btnHistoryList);
            this.menuPanel.Controls.Add(this.btnClose1);
            this.menuPanel.Controls.Add(this.btnFormList);
            this.menuPanel.Controls.Add(this.btnRegist);
            this.menuPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuPanel.Location = new System.Drawing.Point(0, 0);
            this.menuPanel.Name = "menuPanel";
            this.menuPanel.Size = new System.Drawing.Size(53, 594);
            this.menuPanel.TabIndex = 2;
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Lavender;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.Location = new System.Drawing.Point(0, 252);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(51, 63);
            this.btnSetting.TabIndex = 15;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnSetting, "環境設定");
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnMstClient
            // 
            this.btnMstClient.BackColor = System.Drawing.Color.Lavender;
            this.btnMstClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMstClient.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMstClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMstClient.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMstClient.ForeColor = System.Drawing.Color.Black;
            this.btnMstClient.Image = ((System.Drawing.Image)(resources.GetObject("btnMstClient.Image")));
            this.btnMstClient.Location = new System.Drawing.Point(0, 189);
            this.btnMstClient.Name = "btnMstClient";
            this.btnMstClient.Size = new System.Drawing.Size(51, 63);
            this.btnMstClient.TabIndex = 14;
            this.btnMstClient.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnMstClient, "取引先マスタ設定");
            this.btnMstClient.UseVisualStyleBackColor = false;
            this.btnMstClient.Click += new System.EventHandler(this.btnMstClient_Click);
            // 
            // btnHistoryList
            // 
            this.btnHistoryList.BackColor = System.Drawing.Color.Lavender;
            this.btnHistoryList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHistoryList.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHistoryList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistoryList.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnHistoryList.ForeColor = System.Drawing.Color.Black;
            this.btnHistoryList.Image = ((System.Drawing.Image)(resources.GetObject("btnHistoryList.Image")));
            this.btnHistoryList.Location = new System.Drawing.Point(0, 126);
            this.btnHistoryList.Name = "btnHistoryList";
            this.btnHistoryList.Size = new System.Drawing.Size(51, 63);
            this.btnHistoryList.TabIndex = 11;
            this.btnHistoryList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnHistoryList, "履歴一覧表示");
            this.btnHistoryList.UseVisualStyleBackColor = false;
            this.btnHistoryList.Click += new System.EventHandler(this.btnHistoryList_Click);
            // 
            // btnClose1
            // 
            this.btnClose1.BackColor = System.Drawing.Color.Lavender;
            this.btnClose1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose1.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClose1.ForeColor = System.Drawing.Color.Black;
            this.btnClose1.Image = ((System.Drawing.Image)(resources.GetObject("btnClose1.Image")));
            this.btnClose1.Location = new System.Drawing.Point(0, 529);
            this.btnClose1.Name = "btnClose1";
            this.btnClose1.Size = new System.Drawing.Size(51, 63);
            this.btnClose1.TabIndex = 16;
            this.toolTip1.SetToolTip(this.btnClose1, "終了");
            this.btnClose1.UseVisualStyleBackColor = false;
            this.btnClose1.Click += new System.EventHandler(this.btnClose1_Click);
            // 
            // btnFormList
            // 
            this.btnFormList.BackColor = System.Drawing.Color.Lavender;
            this.btnFormList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFormList.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnFormList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFormList.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFormList.ForeColor = System.Drawing.Color.Black;
            this.btnFormList.Image = ((System.Drawing.Image)(resources.GetObject("btnFormList.Image")));
            this.btnFormList.Location = new System.Drawing.Point(0, 63);
            this.btnFormList.Name = "btnFormList";
            this.btnFormList.Size = new System.Drawing.Size(51, 63);
            this.btnFormList.TabIndex = 10;
            this.btnFormList.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnFormList, "データ一覧表示");
            this.btnFormList.UseVisualStyleBackColor = false;
            this.btnFormList.Click += new System.EventHandler(this.btnFormList_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnRegist.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegist.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRegist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegist.ForeColor = System.Drawing.Color.Black;
            this.btnRegist.Image = ((System.Drawing.Image)(resources.GetObject("btnRegist.Image")));
            this.btnRegist.Location = new System.Drawing.Point(0, 0);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(51, 63);
            this.btnRegist.TabIndex = 9;
            this.btnRegist.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnRegist, "データ新規登録");
            this.btnRegist.UseVisualStyleBackColor = false;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Impact", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LightSlateGray;
            this.label2.Location = new System.Drawing.Point(912, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "ZenreTo corp.";
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.LightSlateGray;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.LightSlateGray;
            this.linkLabel1.Font = new System.Drawing.Font("Impact", 9.75F);
            this.linkLabel1.ForeColor = System.Drawing.Color.LightSlateGray;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.LightSlateGray;
            this.linkLabel1.Location = new System.Drawing.Point(903, 47);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(90, 17);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "ZenreTo corp.";
            this.linkLabel1.Visible = false;
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.LightSlateGray;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.linkLabel1);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(53, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1005, 594);
            this.pnlMain.TabIndex = 3;
            // 
            // FmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1058, 594);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.menuPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(1074, 633);
            this.Name = "FmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DENIST（電子取引データ索引管理支援ツール）    Ver 1.00";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmBase_FormClosing);
            this.Load += new System.EventHandler(this.FmBase_Load);
            this.menuPanel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel menuPanel;
        private System.Windows.Forms.Button btnClose1;
        private System.Windows.Forms.Button btnFormList;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Button btnMstClient;
        private System.Windows.Forms.Button btnHistoryList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel pnlMain;
    }
}
