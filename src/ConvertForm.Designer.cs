namespace vallelix
{
    partial class ConvertForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.rarGroupBox = new System.Windows.Forms.GroupBox();
            this.rarPasswordTextBox = new System.Windows.Forms.TextBox();
            this.rarPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.rarButton = new System.Windows.Forms.Button();
            this.rarTextBox = new System.Windows.Forms.TextBox();
            this.zipGroupBox = new System.Windows.Forms.GroupBox();
            this.levelGroupBox = new System.Windows.Forms.GroupBox();
            this.ultraLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.highLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.normalLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.lowLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.fastLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.noneLevelRadioButton = new System.Windows.Forms.RadioButton();
            this.zipPasswordTextBox = new System.Windows.Forms.TextBox();
            this.zipPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.zipButton = new System.Windows.Forms.Button();
            this.zipTextBox = new System.Windows.Forms.TextBox();
            this.convertButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.progressGroupBox = new System.Windows.Forms.GroupBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.rarGroupBox.SuspendLayout();
            this.zipGroupBox.SuspendLayout();
            this.levelGroupBox.SuspendLayout();
            this.progressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // rarGroupBox
            // 
            this.rarGroupBox.Controls.Add(this.rarPasswordTextBox);
            this.rarGroupBox.Controls.Add(this.rarPasswordCheckBox);
            this.rarGroupBox.Controls.Add(this.rarButton);
            this.rarGroupBox.Controls.Add(this.rarTextBox);
            this.rarGroupBox.Location = new System.Drawing.Point(16, 12);
            this.rarGroupBox.Name = "rarGroupBox";
            this.rarGroupBox.Size = new System.Drawing.Size(412, 80);
            this.rarGroupBox.TabIndex = 0;
            this.rarGroupBox.TabStop = false;
            this.rarGroupBox.Text = "RAR File";
            // 
            // rarPasswordTextBox
            // 
            this.rarPasswordTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.rarPasswordTextBox.Enabled = false;
            this.rarPasswordTextBox.Location = new System.Drawing.Point(93, 49);
            this.rarPasswordTextBox.MaxLength = 20;
            this.rarPasswordTextBox.Name = "rarPasswordTextBox";
            this.rarPasswordTextBox.PasswordChar = '*';
            this.rarPasswordTextBox.Size = new System.Drawing.Size(120, 21);
            this.rarPasswordTextBox.TabIndex = 3;
            // 
            // rarPasswordCheckBox
            // 
            this.rarPasswordCheckBox.AutoSize = true;
            this.rarPasswordCheckBox.Location = new System.Drawing.Point(15, 53);
            this.rarPasswordCheckBox.Name = "rarPasswordCheckBox";
            this.rarPasswordCheckBox.Size = new System.Drawing.Size(72, 16);
            this.rarPasswordCheckBox.TabIndex = 2;
            this.rarPasswordCheckBox.Text = "Password";
            this.rarPasswordCheckBox.UseVisualStyleBackColor = true;
            this.rarPasswordCheckBox.CheckedChanged += new System.EventHandler(this.rarCheckBox_CheckedChanged);
            // 
            // rarButton
            // 
            this.rarButton.Location = new System.Drawing.Point(321, 19);
            this.rarButton.Name = "rarButton";
            this.rarButton.Size = new System.Drawing.Size(75, 23);
            this.rarButton.TabIndex = 1;
            this.rarButton.Text = "Browse";
            this.rarButton.UseVisualStyleBackColor = true;
            this.rarButton.Click += new System.EventHandler(this.rarButton_Click);
            // 
            // rarTextBox
            // 
            this.rarTextBox.Location = new System.Drawing.Point(15, 20);
            this.rarTextBox.Name = "rarTextBox";
            this.rarTextBox.Size = new System.Drawing.Size(300, 21);
            this.rarTextBox.TabIndex = 0;
            // 
            // zipGroupBox
            // 
            this.zipGroupBox.Controls.Add(this.levelGroupBox);
            this.zipGroupBox.Controls.Add(this.zipPasswordTextBox);
            this.zipGroupBox.Controls.Add(this.zipPasswordCheckBox);
            this.zipGroupBox.Controls.Add(this.zipButton);
            this.zipGroupBox.Controls.Add(this.zipTextBox);
            this.zipGroupBox.Location = new System.Drawing.Point(16, 106);
            this.zipGroupBox.Name = "zipGroupBox";
            this.zipGroupBox.Size = new System.Drawing.Size(412, 254);
            this.zipGroupBox.TabIndex = 1;
            this.zipGroupBox.TabStop = false;
            this.zipGroupBox.Text = "ZIP File";
            // 
            // levelGroupBox
            // 
            this.levelGroupBox.Controls.Add(this.ultraLevelRadioButton);
            this.levelGroupBox.Controls.Add(this.highLevelRadioButton);
            this.levelGroupBox.Controls.Add(this.normalLevelRadioButton);
            this.levelGroupBox.Controls.Add(this.lowLevelRadioButton);
            this.levelGroupBox.Controls.Add(this.fastLevelRadioButton);
            this.levelGroupBox.Controls.Add(this.noneLevelRadioButton);
            this.levelGroupBox.Location = new System.Drawing.Point(15, 85);
            this.levelGroupBox.Name = "levelGroupBox";
            this.levelGroupBox.Size = new System.Drawing.Size(381, 156);
            this.levelGroupBox.TabIndex = 4;
            this.levelGroupBox.TabStop = false;
            this.levelGroupBox.Text = "Compression Level ";
            // 
            // ultraLevelRadioButton
            // 
            this.ultraLevelRadioButton.AutoSize = true;
            this.ultraLevelRadioButton.Location = new System.Drawing.Point(16, 131);
            this.ultraLevelRadioButton.Name = "ultraLevelRadioButton";
            this.ultraLevelRadioButton.Size = new System.Drawing.Size(221, 16);
            this.ultraLevelRadioButton.TabIndex = 5;
            this.ultraLevelRadioButton.Text = "The best compression level (slow)";
            this.ultraLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // highLevelRadioButton
            // 
            this.highLevelRadioButton.AutoSize = true;
            this.highLevelRadioButton.Location = new System.Drawing.Point(16, 109);
            this.highLevelRadioButton.Name = "highLevelRadioButton";
            this.highLevelRadioButton.Size = new System.Drawing.Size(155, 16);
            this.highLevelRadioButton.TabIndex = 4;
            this.highLevelRadioButton.Text = "High compression level";
            this.highLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // normalLevelRadioButton
            // 
            this.normalLevelRadioButton.AutoSize = true;
            this.normalLevelRadioButton.Checked = true;
            this.normalLevelRadioButton.Location = new System.Drawing.Point(16, 87);
            this.normalLevelRadioButton.Name = "normalLevelRadioButton";
            this.normalLevelRadioButton.Size = new System.Drawing.Size(227, 16);
            this.normalLevelRadioButton.TabIndex = 3;
            this.normalLevelRadioButton.TabStop = true;
            this.normalLevelRadioButton.Text = "Normal compression level (default)";
            this.normalLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // lowLevelRadioButton
            // 
            this.lowLevelRadioButton.AutoSize = true;
            this.lowLevelRadioButton.Location = new System.Drawing.Point(16, 65);
            this.lowLevelRadioButton.Name = "lowLevelRadioButton";
            this.lowLevelRadioButton.Size = new System.Drawing.Size(149, 16);
            this.lowLevelRadioButton.TabIndex = 2;
            this.lowLevelRadioButton.Text = "Low compression level";
            this.lowLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // fastLevelRadioButton
            // 
            this.fastLevelRadioButton.AutoSize = true;
            this.fastLevelRadioButton.Location = new System.Drawing.Point(16, 43);
            this.fastLevelRadioButton.Name = "fastLevelRadioButton";
            this.fastLevelRadioButton.Size = new System.Drawing.Size(215, 16);
            this.fastLevelRadioButton.TabIndex = 1;
            this.fastLevelRadioButton.Text = "Fast, very low compression level";
            this.fastLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // noneLevelRadioButton
            // 
            this.noneLevelRadioButton.AutoSize = true;
            this.noneLevelRadioButton.Location = new System.Drawing.Point(16, 21);
            this.noneLevelRadioButton.Name = "noneLevelRadioButton";
            this.noneLevelRadioButton.Size = new System.Drawing.Size(107, 16);
            this.noneLevelRadioButton.TabIndex = 0;
            this.noneLevelRadioButton.Text = "No compression";
            this.noneLevelRadioButton.UseVisualStyleBackColor = true;
            // 
            // zipPasswordTextBox
            // 
            this.zipPasswordTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.zipPasswordTextBox.Enabled = false;
            this.zipPasswordTextBox.Location = new System.Drawing.Point(93, 49);
            this.zipPasswordTextBox.MaxLength = 20;
            this.zipPasswordTextBox.Name = "zipPasswordTextBox";
            this.zipPasswordTextBox.PasswordChar = '*';
            this.zipPasswordTextBox.Size = new System.Drawing.Size(120, 21);
            this.zipPasswordTextBox.TabIndex = 3;
            // 
            // zipPasswordCheckBox
            // 
            this.zipPasswordCheckBox.AutoSize = true;
            this.zipPasswordCheckBox.Location = new System.Drawing.Point(15, 53);
            this.zipPasswordCheckBox.Name = "zipPasswordCheckBox";
            this.zipPasswordCheckBox.Size = new System.Drawing.Size(72, 16);
            this.zipPasswordCheckBox.TabIndex = 2;
            this.zipPasswordCheckBox.Text = "Password";
            this.zipPasswordCheckBox.UseVisualStyleBackColor = true;
            this.zipPasswordCheckBox.CheckedChanged += new System.EventHandler(this.zipCheckBox_CheckedChanged);
            // 
            // zipButton
            // 
            this.zipButton.Location = new System.Drawing.Point(321, 19);
            this.zipButton.Name = "zipButton";
            this.zipButton.Size = new System.Drawing.Size(75, 23);
            this.zipButton.TabIndex = 1;
            this.zipButton.Text = "Save as";
            this.zipButton.UseVisualStyleBackColor = true;
            this.zipButton.Click += new System.EventHandler(this.zipButton_Click);
            // 
            // zipTextBox
            // 
            this.zipTextBox.Location = new System.Drawing.Point(15, 20);
            this.zipTextBox.Name = "zipTextBox";
            this.zipTextBox.Size = new System.Drawing.Size(300, 21);
            this.zipTextBox.TabIndex = 0;
            // 
            // convertButton
            // 
            this.convertButton.Location = new System.Drawing.Point(272, 448);
            this.convertButton.Name = "convertButton";
            this.convertButton.Size = new System.Drawing.Size(75, 23);
            this.convertButton.TabIndex = 2;
            this.convertButton.Text = "Convert";
            this.convertButton.UseVisualStyleBackColor = true;
            this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(353, 448);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(14, 453);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(155, 12);
            this.linkLabel.TabIndex = 4;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "www.product-site.example";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "rar";
            this.openFileDialog.Filter = "RAR files (*.rar)|*.rar|GZIP files (*.gz)|*.gz|TAR files (*.tar)|*.tar|7z files " +
                "(*.7z)|*.7z|bzip2 files (*.bz2)|*.bz2|All files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "zip";
            this.saveFileDialog.Filter = "ZIP files (*.zip)|*.zip";
            // 
            // progressGroupBox
            // 
            this.progressGroupBox.Controls.Add(this.progressBar);
            this.progressGroupBox.Location = new System.Drawing.Point(16, 374);
            this.progressGroupBox.Name = "progressGroupBox";
            this.progressGroupBox.Size = new System.Drawing.Size(412, 60);
            this.progressGroupBox.TabIndex = 5;
            this.progressGroupBox.TabStop = false;
            this.progressGroupBox.Text = "Progress";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 22);
            this.progressBar.Maximum = 200;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(381, 23);
            this.progressBar.TabIndex = 0;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 481);
            this.Controls.Add(this.progressGroupBox);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.convertButton);
            this.Controls.Add(this.zipGroupBox);
            this.Controls.Add(this.rarGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.Text = "RAR to ZIP Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConvertForm_FormClosing);
            this.rarGroupBox.ResumeLayout(false);
            this.rarGroupBox.PerformLayout();
            this.zipGroupBox.ResumeLayout(false);
            this.zipGroupBox.PerformLayout();
            this.levelGroupBox.ResumeLayout(false);
            this.levelGroupBox.PerformLayout();
            this.progressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox rarGroupBox;
        private System.Windows.Forms.TextBox rarTextBox;
        private System.Windows.Forms.Button rarButton;
        private System.Windows.Forms.TextBox rarPasswordTextBox;
        private System.Windows.Forms.CheckBox rarPasswordCheckBox;
        private System.Windows.Forms.GroupBox zipGroupBox;
        private System.Windows.Forms.TextBox zipPasswordTextBox;
        private System.Windows.Forms.CheckBox zipPasswordCheckBox;
        private System.Windows.Forms.Button zipButton;
        private System.Windows.Forms.TextBox zipTextBox;
        private System.Windows.Forms.Button convertButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.GroupBox levelGroupBox;
        private System.Windows.Forms.RadioButton lowLevelRadioButton;
        private System.Windows.Forms.RadioButton fastLevelRadioButton;
        private System.Windows.Forms.RadioButton noneLevelRadioButton;
        private System.Windows.Forms.RadioButton highLevelRadioButton;
        private System.Windows.Forms.RadioButton normalLevelRadioButton;
        private System.Windows.Forms.RadioButton ultraLevelRadioButton;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox progressGroupBox;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
