namespace SStorageLib 
{
	public partial class fmMain : NordaRix.SOSForm
	{
		#region Methods

		private void InitializeComponentPart7()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMain));

			// *** fmMain
			// ***

			// miLanguage
			this.miLanguage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				miLanguage_English,
				miLanguage_German,
				miLanguage_French,
				miLanguage_Russian
			});
			this.miLanguage.OwnerDraw = true;
	
	
			this.miLanguage.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLanguage.Shortcut")));
			this.miLanguage.ShowShortcut = ((bool)(resources.GetObject("miLanguage.ShowShortcut")));
			this.miLanguage.Text = resources.GetString("miLanguage.Text");
			this.miLanguage.Visible = ((bool)(resources.GetObject("miLanguage.Visible")));

			// miLanguage_English
			this.miLanguage_English.Enabled = ((bool)(resources.GetObject("miLanguage_English.Enabled")));
			this.miLanguage_English.Index = 0;
			this.menuImage2.SetMenuImage(this.miLanguage_English, null);
			this.miLanguage_English.OwnerDraw = true;
	
	
			this.miLanguage_English.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLanguage_English.Shortcut")));
			this.miLanguage_English.ShowShortcut = ((bool)(resources.GetObject("miLanguage_English.ShowShortcut")));
			this.miLanguage_English.Text = resources.GetString("miLanguage_English.Text");
			this.miLanguage_English.Visible = ((bool)(resources.GetObject("miLanguage_English.Visible")));
			this.miLanguage_English.Click += new System.EventHandler(this.miLanguage_English_Click);

			// miLanguage_German
			this.miLanguage_German.Enabled = ((bool)(resources.GetObject("miLanguage_German.Enabled")));
			this.miLanguage_German.Index = 1;
			this.menuImage2.SetMenuImage(this.miLanguage_German, null);
			this.miLanguage_German.OwnerDraw = true;
	
	
			this.miLanguage_German.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLanguage_German.Shortcut")));
			this.miLanguage_German.ShowShortcut = ((bool)(resources.GetObject("miLanguage_German.ShowShortcut")));
			this.miLanguage_German.Text = resources.GetString("miLanguage_German.Text");
			this.miLanguage_German.Visible = ((bool)(resources.GetObject("miLanguage_German.Visible")));
			this.miLanguage_German.Click += new System.EventHandler(this.miLanguage_German_Click);

			// miLanguage_French
			this.miLanguage_French.Enabled = ((bool)(resources.GetObject("miLanguage_French.Enabled")));
			this.miLanguage_French.Index = 2;
			this.menuImage2.SetMenuImage(this.miLanguage_French, null);
			this.miLanguage_French.OwnerDraw = true;
	
	
			this.miLanguage_French.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLanguage_French.Shortcut")));
			this.miLanguage_French.ShowShortcut = ((bool)(resources.GetObject("miLanguage_French.ShowShortcut")));
			this.miLanguage_French.Text = resources.GetString("miLanguage_French.Text");
			this.miLanguage_French.Visible = ((bool)(resources.GetObject("miLanguage_French.Visible")));
			this.miLanguage_French.Click += new System.EventHandler(this.miLanguage_French_Click);

			// miLanguage_Russian
			this.miLanguage_Russian.Enabled = ((bool)(resources.GetObject("miLanguage_Russian.Enabled")));
			this.miLanguage_Russian.Index = 3;
			this.menuImage2.SetMenuImage(this.miLanguage_Russian, null);
			this.miLanguage_Russian.OwnerDraw = true;
	
	
			this.miLanguage_Russian.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miLanguage_Russian.Shortcut")));
			this.miLanguage_Russian.ShowShortcut = ((bool)(resources.GetObject("miLanguage_Russian.ShowShortcut")));
			this.miLanguage_Russian.Text = resources.GetString("miLanguage_Russian.Text");
			this.miLanguage_Russian.Visible = ((bool)(resources.GetObject("miLanguage_Russian.Visible")));
			this.miLanguage_Russian.Click += new System.EventHandler(this.miLanguage_Russian_Click);

			// miSwitchUser
			this.miSwitchUser.Enabled = ((bool)(resources.GetObject("miSwitchUser.Enabled")));
			this.miSwitchUser.Index = 1;
			this.menuImage2.SetMenuImage(this.miSwitchUser, null);
			this.miSwitchUser.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.miSwitchUserAccount});
			this.miSwitchUser.OwnerDraw = true;
	
	
			this.miSwitchUser.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miSwitchUser.Shortcut")));
			this.miSwitchUser.ShowShortcut = ((bool)(resources.GetObject("miSwitchUser.ShowShortcut")));
			this.miSwitchUser.Text = resources.GetString("miSwitchUser.Text");
			this.miSwitchUser.Visible = ((bool)(resources.GetObject("miSwitchUser.Visible")));

			// miHelp
			this.miHelp.Enabled = ((bool)(resources.GetObject("miHelp.Enabled")));
			this.miHelp.Index = 2;
			this.menuImage2.SetMenuImage(this.miHelp, null);
			this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.miSupport,
				this.miUpdateApplication,
				this.miHelp_About});
			this.miHelp.OwnerDraw = true;
	
	
			this.miHelp.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("miHelp.Shortcut")));
			this.miHelp.ShowShortcut = ((bool)(resources.GetObject("miHelp.ShowShortcut")));
			this.miHelp.Text = resources.GetString("miHelp.Text");
			this.miHelp.Visible = ((bool)(resources.GetObject("miHelp.Visible")));
			this.miHelp.Click += new System.EventHandler(this.miHelp_Click);

			// pnMainPanel
			this.pnMainPanel.AccessibleDescription = resources.GetString("pnMainPanel.AccessibleDescription");
			this.pnMainPanel.AccessibleName = resources.GetString("pnMainPanel.AccessibleName");
			this.pnMainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnMainPanel.Anchor")));
			this.pnMainPanel.AutoScroll = ((bool)(resources.GetObject("pnMainPanel.AutoScroll")));
			this.pnMainPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnMainPanel.AutoScrollMargin")));
			this.pnMainPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnMainPanel.AutoScrollMinSize")));
			this.pnMainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnMainPanel.BackgroundImage")));
			this.pnMainPanel.Controls.Add(this.tcAll);
			this.pnMainPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnMainPanel.Dock")));
			this.pnMainPanel.Enabled = ((bool)(resources.GetObject("pnMainPanel.Enabled")));
			this.pnMainPanel.Font = ((System.Drawing.Font)(resources.GetObject("pnMainPanel.Font")));
			this.pnMainPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnMainPanel.ImeMode")));
			this.pnMainPanel.Location = ((System.Drawing.Point)(resources.GetObject("pnMainPanel.Location")));
			this.pnMainPanel.Name = "pnMainPanel";
			this.pnMainPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnMainPanel.RightToLeft")));
			this.pnMainPanel.Size = ((System.Drawing.Size)(resources.GetObject("pnMainPanel.Size")));
			this.pnMainPanel.TabIndex = ((int)(resources.GetObject("pnMainPanel.TabIndex")));
			this.pnMainPanel.Text = resources.GetString("pnMainPanel.Text");
			this.pnMainPanel.Visible = ((bool)(resources.GetObject("pnMainPanel.Visible")));
			this.pnMainPanel.VisibleChanged += new System.EventHandler(this.pnMainPanel_VisibleChanged);

			// pnInfoPanel
			this.pnInfoPanel.AccessibleDescription = resources.GetString("pnInfoPanel.AccessibleDescription");
			this.pnInfoPanel.AccessibleName = resources.GetString("pnInfoPanel.AccessibleName");
			this.pnInfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnInfoPanel.Anchor")));
			this.pnInfoPanel.AutoScroll = ((bool)(resources.GetObject("pnInfoPanel.AutoScroll")));
			this.pnInfoPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnInfoPanel.AutoScrollMargin")));
			this.pnInfoPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnInfoPanel.AutoScrollMinSize")));
			this.pnInfoPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(218)), ((System.Byte)(230)), ((System.Byte)(254)));
			this.pnInfoPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnInfoPanel.BackgroundImage")));
			this.pnInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnInfoPanel.Controls.Add(this.pbLogo);
			this.pnInfoPanel.Controls.Add(this.lbInfo);
			this.pnInfoPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnInfoPanel.Dock")));
			this.pnInfoPanel.Enabled = ((bool)(resources.GetObject("pnInfoPanel.Enabled")));
			this.pnInfoPanel.Font = ((System.Drawing.Font)(resources.GetObject("pnInfoPanel.Font")));
			this.pnInfoPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnInfoPanel.ImeMode")));
			this.pnInfoPanel.Location = ((System.Drawing.Point)(resources.GetObject("pnInfoPanel.Location")));
			this.pnInfoPanel.Name = "pnInfoPanel";
			this.pnInfoPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnInfoPanel.RightToLeft")));
			this.pnInfoPanel.Size = ((System.Drawing.Size)(resources.GetObject("pnInfoPanel.Size")));
			this.pnInfoPanel.TabIndex = ((int)(resources.GetObject("pnInfoPanel.TabIndex")));
			this.pnInfoPanel.Text = resources.GetString("pnInfoPanel.Text");
			this.pnInfoPanel.Visible = ((bool)(resources.GetObject("pnInfoPanel.Visible")));

			// pbLogo
			this.pbLogo.AccessibleDescription = resources.GetString("pbLogo.AccessibleDescription");
			this.pbLogo.AccessibleName = resources.GetString("pbLogo.AccessibleName");
			this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbLogo.Anchor")));
			this.pbLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLogo.BackgroundImage")));
			this.pbLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbLogo.Dock")));
			this.pbLogo.Enabled = ((bool)(resources.GetObject("pbLogo.Enabled")));
			this.pbLogo.Font = ((System.Drawing.Font)(resources.GetObject("pbLogo.Font")));
			this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
			this.pbLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbLogo.ImeMode")));
			this.pbLogo.Location = ((System.Drawing.Point)(resources.GetObject("pbLogo.Location")));
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbLogo.RightToLeft")));
			this.pbLogo.Size = ((System.Drawing.Size)(resources.GetObject("pbLogo.Size")));
			this.pbLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbLogo.SizeMode")));
			this.pbLogo.TabIndex = ((int)(resources.GetObject("pbLogo.TabIndex")));
			this.pbLogo.TabStop = false;
			this.pbLogo.Text = resources.GetString("pbLogo.Text");
			this.pbLogo.Visible = ((bool)(resources.GetObject("pbLogo.Visible")));

			// lbInfo
			this.lbInfo.AccessibleDescription = resources.GetString("lbInfo.AccessibleDescription");
			this.lbInfo.AccessibleName = resources.GetString("lbInfo.AccessibleName");
			this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInfo.Anchor")));
			this.lbInfo.AutoSize = ((bool)(resources.GetObject("lbInfo.AutoSize")));
			this.lbInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(218)), ((System.Byte)(230)), ((System.Byte)(254)));
			this.lbInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInfo.Dock")));
			this.lbInfo.Enabled = ((bool)(resources.GetObject("lbInfo.Enabled")));
			this.lbInfo.Font = ((System.Drawing.Font)(resources.GetObject("lbInfo.Font")));
			this.lbInfo.Image = ((System.Drawing.Image)(resources.GetObject("lbInfo.Image")));
			this.lbInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInfo.ImageAlign")));
			this.lbInfo.ImageIndex = ((int)(resources.GetObject("lbInfo.ImageIndex")));
			this.lbInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInfo.ImeMode")));
			this.lbInfo.Location = ((System.Drawing.Point)(resources.GetObject("lbInfo.Location")));
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInfo.RightToLeft")));
			this.lbInfo.Size = ((System.Drawing.Size)(resources.GetObject("lbInfo.Size")));
			this.lbInfo.TabIndex = ((int)(resources.GetObject("lbInfo.TabIndex")));
			this.lbInfo.Text = resources.GetString("lbInfo.Text");
			this.lbInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInfo.TextAlign")));
			this.lbInfo.Visible = ((bool)(resources.GetObject("lbInfo.Visible")));
			this.menuImage2.ImageList = null;
			this.menuImage2.SelectColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(248)));
			this.menuImage2.SelectDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(47)), ((System.Byte)(115)));
			this.menuImage2.ThemeColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.menuImage2.ThemeDarkColor = System.Drawing.Color.DarkGreen;
			this.menuImage2.WhiteColor = System.Drawing.Color.White;

			// pnLocalBackup
			this.pnLocalBackup.AccessibleDescription = resources.GetString("pnLocalBackup.AccessibleDescription");
			this.pnLocalBackup.AccessibleName = resources.GetString("pnLocalBackup.AccessibleName");
			this.pnLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnLocalBackup.Anchor")));
			this.pnLocalBackup.AutoScroll = ((bool)(resources.GetObject("pnLocalBackup.AutoScroll")));
			this.pnLocalBackup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnLocalBackup.AutoScrollMargin")));
			this.pnLocalBackup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnLocalBackup.AutoScrollMinSize")));
			this.pnLocalBackup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.pnLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnLocalBackup.BackgroundImage")));
			this.pnLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnLocalBackup.Dock")));
			this.pnLocalBackup.Enabled = ((bool)(resources.GetObject("pnLocalBackup.Enabled")));
			this.pnLocalBackup.Font = ((System.Drawing.Font)(resources.GetObject("pnLocalBackup.Font")));
			this.pnLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnLocalBackup.ImeMode")));
			this.pnLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("pnLocalBackup.Location")));
			this.pnLocalBackup.Name = "pnLocalBackup";
			this.pnLocalBackup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnLocalBackup.RightToLeft")));
			this.pnLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("pnLocalBackup.Size")));
			this.pnLocalBackup.TabIndex = ((int)(resources.GetObject("pnLocalBackup.TabIndex")));
			this.pnLocalBackup.Text = resources.GetString("pnLocalBackup.Text");
			this.pnLocalBackup.Visible = ((bool)(resources.GetObject("pnLocalBackup.Visible")));
			this.pnLocalBackup.SizeChanged += new System.EventHandler(this.pnLocalBackup_SizeChanged);

			// pnsbBottom
			this.pnsbBottom.AccessibleDescription = resources.GetString("pnsbBottom.AccessibleDescription");
			this.pnsbBottom.AccessibleName = resources.GetString("pnsbBottom.AccessibleName");
			this.pnsbBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnsbBottom.Anchor")));
			this.pnsbBottom.AutoScroll = ((bool)(resources.GetObject("pnsbBottom.AutoScroll")));
			this.pnsbBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnsbBottom.AutoScrollMargin")));
			this.pnsbBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnsbBottom.AutoScrollMinSize")));
			this.pnsbBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnsbBottom.BackgroundImage")));
			this.pnsbBottom.Controls.Add(this.sbBottom);
			this.pnsbBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnsbBottom.Dock")));
			this.pnsbBottom.Enabled = ((bool)(resources.GetObject("pnsbBottom.Enabled")));
			this.pnsbBottom.Font = ((System.Drawing.Font)(resources.GetObject("pnsbBottom.Font")));
			this.pnsbBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnsbBottom.ImeMode")));
			this.pnsbBottom.Location = ((System.Drawing.Point)(resources.GetObject("pnsbBottom.Location")));
			this.pnsbBottom.Name = "pnsbBottom";
			this.pnsbBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnsbBottom.RightToLeft")));
			this.pnsbBottom.Size = ((System.Drawing.Size)(resources.GetObject("pnsbBottom.Size")));
			this.pnsbBottom.TabIndex = ((int)(resources.GetObject("pnsbBottom.TabIndex")));
			this.pnsbBottom.Text = resources.GetString("pnsbBottom.Text");
			this.pnsbBottom.Visible = ((bool)(resources.GetObject("pnsbBottom.Visible")));

			// sbBottom
			this.sbBottom.AccessibleDescription = resources.GetString("sbBottom.AccessibleDescription");
			this.sbBottom.AccessibleName = resources.GetString("sbBottom.AccessibleName");
			this.sbBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbBottom.Anchor")));
			this.sbBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbBottom.BackgroundImage")));
			this.sbBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbBottom.Dock")));
			this.sbBottom.Enabled = ((bool)(resources.GetObject("sbBottom.Enabled")));
			this.sbBottom.Font = ((System.Drawing.Font)(resources.GetObject("sbBottom.Font")));
			this.sbBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbBottom.ImeMode")));
			this.sbBottom.Location = ((System.Drawing.Point)(resources.GetObject("sbBottom.Location")));
			this.sbBottom.Name = "sbBottom";
			this.sbBottom.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.sbpnLogin,
				this.sbpnAccountSize,
				this.sbpnSpace,
				this.sbpnCommon});
			this.sbBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbBottom.RightToLeft")));
			this.sbBottom.ShowPanels = true;
			this.sbBottom.Size = ((System.Drawing.Size)(resources.GetObject("sbBottom.Size")));
			this.sbBottom.TabIndex = ((int)(resources.GetObject("sbBottom.TabIndex")));
			this.sbBottom.Text = resources.GetString("sbBottom.Text");
			this.sbBottom.Visible = ((bool)(resources.GetObject("sbBottom.Visible")));
			this.sbBottom.Resize += new System.EventHandler(this.sbBottom_Resize);

			// sbpnLogin
			this.sbpnLogin.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpnLogin.Alignment")));
			this.sbpnLogin.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpnLogin.Icon")));
			this.sbpnLogin.MinWidth = ((int)(resources.GetObject("sbpnLogin.MinWidth")));
			this.sbpnLogin.Text = resources.GetString("sbpnLogin.Text");
			this.sbpnLogin.ToolTipText = resources.GetString("sbpnLogin.ToolTipText");
			this.sbpnLogin.Width = ((int)(resources.GetObject("sbpnLogin.Width")));

			// sbpnAccountSize
			this.sbpnAccountSize.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpnAccountSize.Alignment")));
			this.sbpnAccountSize.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpnAccountSize.Icon")));
			this.sbpnAccountSize.MinWidth = ((int)(resources.GetObject("sbpnAccountSize.MinWidth")));
			this.sbpnAccountSize.Text = resources.GetString("sbpnAccountSize.Text");
			this.sbpnAccountSize.ToolTipText = resources.GetString("sbpnAccountSize.ToolTipText");
			this.sbpnAccountSize.Width = ((int)(resources.GetObject("sbpnAccountSize.Width")));

			// sbpnSpace
			this.sbpnSpace.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpnSpace.Alignment")));
			this.sbpnSpace.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpnSpace.Icon")));
			this.sbpnSpace.MinWidth = ((int)(resources.GetObject("sbpnSpace.MinWidth")));
			this.sbpnSpace.Text = resources.GetString("sbpnSpace.Text");
			this.sbpnSpace.ToolTipText = resources.GetString("sbpnSpace.ToolTipText");
			this.sbpnSpace.Width = ((int)(resources.GetObject("sbpnSpace.Width")));

			// sbpnCommon
			this.sbpnCommon.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbpnCommon.Alignment")));
			this.sbpnCommon.Icon = ((System.Drawing.Icon)(resources.GetObject("sbpnCommon.Icon")));
			this.sbpnCommon.MinWidth = ((int)(resources.GetObject("sbpnCommon.MinWidth")));
			this.sbpnCommon.Text = resources.GetString("sbpnCommon.Text");
			this.sbpnCommon.ToolTipText = resources.GetString("sbpnCommon.ToolTipText");
			this.sbpnCommon.Width = ((int)(resources.GetObject("sbpnCommon.Width")));

			// fmMain
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnMainPanel);
			this.Controls.Add(this.pnsbBottom);
			this.Controls.Add(this.pnInfoPanel);
			this.Controls.Add(this.pnLocalBackup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.IsMdiContainer = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.mainMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "fmMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.fmMain_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmMain_Closing);
			this.Load += new System.EventHandler(this.fmMain_Load);
			this.Activated += new System.EventHandler(this.fmMain_Activated);
			this.tcAll.ResumeLayout(false);
			this.tpStorage.ResumeLayout(false);
			this.pnAll.ResumeLayout(false);
			this.pnRight.ResumeLayout(false);
			this.pnGroupBoxes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbOnline)).EndInit();
			this.gbOnline.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbOther)).EndInit();
			this.gbOther.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbDetails)).EndInit();
			this.gbDetails.ResumeLayout(false);
			this.pnListVies.ResumeLayout(false);
			this.pnLeft.ResumeLayout(false);
			this.pnTree.ResumeLayout(false);
			this.pnSearch.ResumeLayout(false);
			this.pnSearchContainer.ResumeLayout(false);
			this.pnType.ResumeLayout(false);
			this.pnSize.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
			this.pnWhenModified.ResumeLayout(false);
			this.pnTop.ResumeLayout(false);
			this.pnButtons.ResumeLayout(false);
			this.tpBackup.ResumeLayout(false);
			this.gbLiveProtect.ResumeLayout(false);
			this.tcBackupModeExtra.ResumeLayout(false);
			this.tpDrag.ResumeLayout(false);
			this.tpExplorer.ResumeLayout(false);
			this.tpSearch.ResumeLayout(false);
			this.gbBackupSchedule.ResumeLayout(false);
			this.gbSchedule.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tpOptions.ResumeLayout(false);
			this.tpBackupCommon.ResumeLayout(false);
			this.pnMainPanel.ResumeLayout(false);
			this.pnInfoPanel.ResumeLayout(false);
			this.pnsbBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sbpnLogin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpnAccountSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpnSpace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbpnCommon)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
