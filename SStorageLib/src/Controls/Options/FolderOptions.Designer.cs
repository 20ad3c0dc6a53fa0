namespace SStorageLib.Controls.Options
{
	partial class FolderOptions
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.pnLine = new System.Windows.Forms.Panel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lbDefaultPath = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblCacheFolder = new System.Windows.Forms.Label();
			this.tbLocalBackupFolder = new System.Windows.Forms.TextBox();
			this.tbCacheFolder = new System.Windows.Forms.TextBox();
			this.tbTempFolder = new System.Windows.Forms.TextBox();
			this.tbRecoveryFolder = new System.Windows.Forms.TextBox();
			this.tbPackagesFolder = new System.Windows.Forms.TextBox();
			this.lblPackagesFolder = new System.Windows.Forms.Label();
			this.btnSelectPackagesFolder = new DorbeVex.UI.ColorButton();
			this.btnSelectCacheFolder = new DorbeVex.UI.ColorButton();
			this.btnSelectLocalBackupFolder = new DorbeVex.UI.ColorButton();
			this.btnSelectTempFolder = new DorbeVex.UI.ColorButton();
			this.btnSelectRecoveryFolder = new DorbeVex.UI.ColorButton();
			this.SuspendLayout();
			// 
			// pnLine
			// 
			this.pnLine.BackColor = System.Drawing.Color.Gray;
			this.pnLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnLine.Location = new System.Drawing.Point(0, 24);
			this.pnLine.Name = "pnLine";
			this.pnLine.Size = new System.Drawing.Size(419, 1);
			this.pnLine.TabIndex = 20;
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
			this.lblCaption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(81, 24);
			this.lblCaption.TabIndex = 19;
			this.lblCaption.Text = "Folders";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbDefaultPath
			// 
			this.lbDefaultPath.AutoSize = true;
			this.lbDefaultPath.BackColor = System.Drawing.Color.Transparent;
			this.lbDefaultPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbDefaultPath.Location = new System.Drawing.Point(18, 79);
			this.lbDefaultPath.Name = "lbDefaultPath";
			this.lbDefaultPath.Size = new System.Drawing.Size(112, 17);
			this.lbDefaultPath.TabIndex = 21;
			this.lbDefaultPath.Text = "Recovery folder:";
			this.lbDefaultPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(18, 125);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 17);
			this.label3.TabIndex = 24;
			this.label3.Text = "Temp folder:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(18, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(136, 17);
			this.label5.TabIndex = 27;
			this.label5.Text = "Local backup folder:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCacheFolder
			// 
			this.lblCacheFolder.AutoSize = true;
			this.lblCacheFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblCacheFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCacheFolder.Location = new System.Drawing.Point(18, 171);
			this.lblCacheFolder.Name = "lblCacheFolder";
			this.lblCacheFolder.Size = new System.Drawing.Size(92, 17);
			this.lblCacheFolder.TabIndex = 37;
			this.lblCacheFolder.Text = "Cache folder:";
			this.lblCacheFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbLocalBackupFolder
			// 
			this.tbLocalBackupFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbLocalBackupFolder.BackColor = System.Drawing.Color.White;
			this.tbLocalBackupFolder.Location = new System.Drawing.Point(21, 52);
			this.tbLocalBackupFolder.Margin = new System.Windows.Forms.Padding(21, 3, 3, 3);
			this.tbLocalBackupFolder.Name = "tbLocalBackupFolder";
			this.tbLocalBackupFolder.ReadOnly = true;
			this.tbLocalBackupFolder.Size = new System.Drawing.Size(361, 22);
			this.tbLocalBackupFolder.TabIndex = 39;
			// 
			// tbCacheFolder
			// 
			this.tbCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbCacheFolder.BackColor = System.Drawing.Color.White;
			this.tbCacheFolder.Location = new System.Drawing.Point(21, 190);
			this.tbCacheFolder.Name = "tbCacheFolder";
			this.tbCacheFolder.ReadOnly = true;
			this.tbCacheFolder.Size = new System.Drawing.Size(361, 22);
			this.tbCacheFolder.TabIndex = 40;
			// 
			// tbTempFolder
			// 
			this.tbTempFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbTempFolder.BackColor = System.Drawing.Color.White;
			this.tbTempFolder.Location = new System.Drawing.Point(21, 144);
			this.tbTempFolder.Name = "tbTempFolder";
			this.tbTempFolder.ReadOnly = true;
			this.tbTempFolder.Size = new System.Drawing.Size(361, 22);
			this.tbTempFolder.TabIndex = 42;
			// 
			// tbRecoveryFolder
			// 
			this.tbRecoveryFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbRecoveryFolder.BackColor = System.Drawing.Color.White;
			this.tbRecoveryFolder.Location = new System.Drawing.Point(21, 98);
			this.tbRecoveryFolder.Name = "tbRecoveryFolder";
			this.tbRecoveryFolder.ReadOnly = true;
			this.tbRecoveryFolder.Size = new System.Drawing.Size(361, 22);
			this.tbRecoveryFolder.TabIndex = 43;
			// 
			// tbPackagesFolder
			// 
			this.tbPackagesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPackagesFolder.BackColor = System.Drawing.Color.White;
			this.tbPackagesFolder.Location = new System.Drawing.Point(21, 236);
			this.tbPackagesFolder.Name = "tbPackagesFolder";
			this.tbPackagesFolder.ReadOnly = true;
			this.tbPackagesFolder.Size = new System.Drawing.Size(361, 22);
			this.tbPackagesFolder.TabIndex = 46;
			// 
			// lblPackagesFolder
			// 
			this.lblPackagesFolder.AutoSize = true;
			this.lblPackagesFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblPackagesFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPackagesFolder.Location = new System.Drawing.Point(18, 217);
			this.lblPackagesFolder.Name = "lblPackagesFolder";
			this.lblPackagesFolder.Size = new System.Drawing.Size(114, 17);
			this.lblPackagesFolder.TabIndex = 45;
			this.lblPackagesFolder.Text = "Packages folder:";
			this.lblPackagesFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSelectPackagesFolder
			// 
			this.btnSelectPackagesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectPackagesFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSelectPackagesFolder.Location = new System.Drawing.Point(388, 236);
			this.btnSelectPackagesFolder.Name = "btnSelectPackagesFolder";
			this.btnSelectPackagesFolder.Size = new System.Drawing.Size(24, 20);
			this.btnSelectPackagesFolder.TabIndex = 44;
			this.btnSelectPackagesFolder.Text = "...";
			this.btnSelectPackagesFolder.Click += new System.EventHandler(this.btnSelectPackagesFolder_Click);
			// 
			// btnSelectCacheFolder
			// 
			this.btnSelectCacheFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectCacheFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSelectCacheFolder.Location = new System.Drawing.Point(388, 190);
			this.btnSelectCacheFolder.Name = "btnSelectCacheFolder";
			this.btnSelectCacheFolder.Size = new System.Drawing.Size(24, 20);
			this.btnSelectCacheFolder.TabIndex = 36;
			this.btnSelectCacheFolder.Text = "...";
			this.btnSelectCacheFolder.Click += new System.EventHandler(this.btnSelectCacheFolder_Click);
			// 
			// btnSelectLocalBackupFolder
			// 
			this.btnSelectLocalBackupFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectLocalBackupFolder.AutoEllipsis = true;
			this.btnSelectLocalBackupFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSelectLocalBackupFolder.Location = new System.Drawing.Point(388, 52);
			this.btnSelectLocalBackupFolder.Name = "btnSelectLocalBackupFolder";
			this.btnSelectLocalBackupFolder.Size = new System.Drawing.Size(24, 20);
			this.btnSelectLocalBackupFolder.TabIndex = 1;
			this.btnSelectLocalBackupFolder.Text = "...";
			this.btnSelectLocalBackupFolder.Click += new System.EventHandler(this.btnSelectLocalBackupFolder_Click);
			// 
			// btnSelectTempFolder
			// 
			this.btnSelectTempFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectTempFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSelectTempFolder.Location = new System.Drawing.Point(388, 144);
			this.btnSelectTempFolder.Name = "btnSelectTempFolder";
			this.btnSelectTempFolder.Size = new System.Drawing.Size(24, 20);
			this.btnSelectTempFolder.TabIndex = 3;
			this.btnSelectTempFolder.Text = "...";
			this.btnSelectTempFolder.Click += new System.EventHandler(this.btnSelectTempFolder_Click);
			// 
			// btnSelectRecoveryFolder
			// 
			this.btnSelectRecoveryFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectRecoveryFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnSelectRecoveryFolder.Location = new System.Drawing.Point(388, 98);
			this.btnSelectRecoveryFolder.Name = "btnSelectRecoveryFolder";
			this.btnSelectRecoveryFolder.Size = new System.Drawing.Size(24, 20);
			this.btnSelectRecoveryFolder.TabIndex = 2;
			this.btnSelectRecoveryFolder.Text = "...";
			this.btnSelectRecoveryFolder.Click += new System.EventHandler(this.btnSelectRecoveryFolder_Click);
			// 
			// FolderOptions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tbPackagesFolder);
			this.Controls.Add(this.btnSelectPackagesFolder);
			this.Controls.Add(this.lblPackagesFolder);
			this.Controls.Add(this.tbRecoveryFolder);
			this.Controls.Add(this.tbTempFolder);
			this.Controls.Add(this.tbCacheFolder);
			this.Controls.Add(this.tbLocalBackupFolder);
			this.Controls.Add(this.btnSelectCacheFolder);
			this.Controls.Add(this.lblCacheFolder);
			this.Controls.Add(this.btnSelectLocalBackupFolder);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnSelectTempFolder);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnSelectRecoveryFolder);
			this.Controls.Add(this.lbDefaultPath);
			this.Controls.Add(this.pnLine);
			this.Controls.Add(this.lblCaption);
			this.Name = "FolderOptions";
			this.Size = new System.Drawing.Size(419, 328);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Panel pnLine;
		private System.Windows.Forms.Label lblCaption;
		private DorbeVex.UI.ColorButton btnSelectRecoveryFolder;
		private System.Windows.Forms.Label lbDefaultPath;
		private DorbeVex.UI.ColorButton btnSelectTempFolder;
		private System.Windows.Forms.Label label3;
		private DorbeVex.UI.ColorButton btnSelectLocalBackupFolder;
		private System.Windows.Forms.Label label5;
		private DorbeVex.UI.ColorButton btnSelectCacheFolder;
		private System.Windows.Forms.Label lblCacheFolder;
		private System.Windows.Forms.TextBox tbLocalBackupFolder;
		private System.Windows.Forms.TextBox tbCacheFolder;
		private System.Windows.Forms.TextBox tbTempFolder;
		private System.Windows.Forms.TextBox tbRecoveryFolder;
		private System.Windows.Forms.TextBox tbPackagesFolder;
		private DorbeVex.UI.ColorButton btnSelectPackagesFolder;
		private System.Windows.Forms.Label lblPackagesFolder;
	}
}
