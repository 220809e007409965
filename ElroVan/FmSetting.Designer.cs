namespace ElroVan
{
    partial class FmSetting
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

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnPath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOriPath = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMonth = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "環境設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 70);
            this.label1.Name = "label1";
            this.label1.Text = "保存先フォルダ";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(140, 67);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(600, 24);
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(750, 65);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(80, 28);
            this.btnPath.Text = "参照";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 105);
            this.label2.Name = "label2";
            this.label2.Text = "保存済みの値";
            // 
            // lblOriPath
            // 
            this.lblOriPath.AutoSize = true;
            this.lblOriPath.ForeColor = System.Drawing.Color.Gray;
            this.lblOriPath.Location = new System.Drawing.Point(140, 105);
            this.lblOriPath.Name = "lblOriPath";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 145);
            this.label3.Name = "label3";
            this.label3.Text = "決算月";
            // 
            // nudMonth
            // 
            this.nudMonth.Location = new System.Drawing.Point(140, 142);
            this.nudMonth.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nudMonth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMonth.Name = "nudMonth";
            this.nudMonth.Size = new System.Drawing.Size(60, 24);
            this.nudMonth.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(140, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FmSetting
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 594);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblOriPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudMonth);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FmSetting";
            this.Text = "環境設定";
            this.VisibleChanged += new System.EventHandler(this.FmSetting_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblOriPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMonth;
        private System.Windows.Forms.Button btnSave;
    }
}
