#pragma warning disable 108
#pragma warning restore 1591

namespace ZENVIVIK {
    
    
    /// <summary>
    /// MainWindow 的 Designer
    /// </summary>
    public partial class MainWindow {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private ZENVIVIK.CustomUnfocusableButton btnAbout;
        
        private ZENVIVIK.CustomLabel lblCopyright;

        private ZENVIVIK.ApListNavButton btnApList;
        
        private ZENVIVIK.EditProfileNavButton btnEditProfile;
        
        private ZENVIVIK.ApplyConfigurationNavButton btnApplyConfiguration;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// 這個方法是 Designer 支援所需的 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
			
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.toolTipSetting = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipAbout = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipApList = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipEditProfile = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipApplyConfig = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new ZENVIVIK.CustomBlankPanel();
            this.pnlFooter = new ZENVIVIK.CustomBlankPanel();
            this.lblCopyright = new ZENVIVIK.CustomLabel();
            this.pnlContent = new ZENVIVIK.CustomBlankPanel();
            this.panel2 = new ZENVIVIK.CustomBlankPanel();
            this.btnAbout = new ZENVIVIK.CustomUnfocusableButton();
            this.pnlApList = new ZENVIVIK.CustomAPListControl();
            this.pnlEditProfile = new ZENVIVIK.CustomTabControl();
            this.panel1 = new ZENVIVIK.CustomBlankPanel();
            this.btnApplyConfiguration = new ZENVIVIK.ApplyConfigurationNavButton();
            this.btnApList = new ZENVIVIK.ApListNavButton();
            this.btnEditProfile = new ZENVIVIK.EditProfileNavButton();
            this.pnlApplyConfig = new ZENVIVIK.CustomApplyConfigControl();
            this.btnChangableLanguage = new ZENVIVIK.CustomUnfocusableButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipSetting
            // 
            this.toolTipSetting.AutoPopDelay = 5000;
            this.toolTipSetting.InitialDelay = 1000;
            this.toolTipSetting.ReshowDelay = 100;
            this.toolTipSetting.ToolTipTitle = "Settings";
            // 
            // toolTipAbout
            // 
            this.toolTipAbout.AutoPopDelay = 5000;
            this.toolTipAbout.InitialDelay = 1000;
            this.toolTipAbout.ReshowDelay = 100;
            this.toolTipAbout.ToolTipTitle = "About IxtaNix AP Configuration";
            // 
            // toolTipApList
            // 
            this.toolTipApList.AutoPopDelay = 0;
            this.toolTipApList.InitialDelay = 1000;
            this.toolTipApList.ReshowDelay = 100;
            // 
            // toolTipEditProfile
            // 
            this.toolTipEditProfile.AutoPopDelay = 0;
            this.toolTipEditProfile.InitialDelay = 1000;
            this.toolTipEditProfile.ReshowDelay = 100;
            // 
            // toolTipApplyConfig
            // 
            this.toolTipApplyConfig.AutoPopDelay = 0;
            this.toolTipApplyConfig.InitialDelay = 1000;
            this.toolTipApplyConfig.ReshowDelay = 100;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlFooter, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlContent, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.BackColor = System.Drawing.Color.White;
            this.pnlLeft.BackgroundImage = global::ZENVIVIK.Properties.Resources.zac2_left_panel;
            this.pnlLeft.Name = "pnlLeft";
            this.tableLayoutPanel1.SetRowSpan(this.pnlLeft, 2);
            // 
            // pnlFooter
            // 
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.BackColor = System.Drawing.Color.White;
            this.pnlFooter.BackgroundImage = global::ZENVIVIK.Properties.Resources.zac2_footer;
            this.pnlFooter.Controls.Add(this.lblCopyright);
            this.pnlFooter.Name = "pnlFooter";
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.BorderLabel = System.Drawing.Color.FromArgb(217, 225, 231);
            this.lblCopyright.ForeColor = System.Drawing.Color.FromArgb(50, 66, 78);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.ShowBorder = false;
            // 
            // pnlContent
            // 
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.Controls.Add(this.panel2);
            this.pnlContent.Controls.Add(this.btnAbout);
            this.pnlContent.Controls.Add(this.pnlApList);
            this.pnlContent.Controls.Add(this.pnlEditProfile);
            this.pnlContent.Controls.Add(this.panel1);
            this.pnlContent.Controls.Add(this.pnlApplyConfig);
            this.pnlContent.Controls.Add(this.btnChangableLanguage);
            this.pnlContent.Name = "pnlContent";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::ZENVIVIK.Properties.Resources.zac2_header_logo;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.BackColor = System.Drawing.Color.White;
            this.btnAbout.BackgroundImage = global::ZENVIVIK.Properties.Resources.btn_about;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.ImageActive = null;
            this.btnAbout.ImageHover = null;
            this.btnAbout.ImageInactive = null;
            this.btnAbout.MaximumWidth = 150;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            this.btnAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAbout_MouseDown);
            this.btnAbout.MouseEnter += new System.EventHandler(this.btnAbout_MouseEnter);
            this.btnAbout.MouseLeave += new System.EventHandler(this.btnAbout_MouseLeave);
            this.btnAbout.MouseHover += new System.EventHandler(this.btnAbout_MouseHover);
            this.btnAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnAbout_MouseUp);
            // 
            // pnlApList
            // 
            resources.ApplyResources(this.pnlApList, "pnlApList");
            this.pnlApList.BackColor = System.Drawing.Color.White;
            this.pnlApList.ForeColor = System.Drawing.Color.Black;
            this.pnlApList.Name = "pnlApList";
            // 
            // pnlEditProfile
            // 
            resources.ApplyResources(this.pnlEditProfile, "pnlEditProfile");
            this.pnlEditProfile.BackColor = System.Drawing.Color.White;
            this.pnlEditProfile.Name = "pnlEditProfile";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::ZENVIVIK.Properties.Resources.zac2_pnl_arrow_button;
            this.panel1.Controls.Add(this.btnApplyConfiguration);
            this.panel1.Controls.Add(this.btnApList);
            this.panel1.Controls.Add(this.btnEditProfile);
            this.panel1.Name = "panel1";
            // 
            // btnApplyConfiguration
            // 
            this.btnApplyConfiguration.BackgroundImage = global::ZENVIVIK.Properties.Resources.nav_apply0;
            this.btnApplyConfiguration.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnApplyConfiguration, "btnApplyConfiguration");
            this.btnApplyConfiguration.Name = "btnApplyConfiguration";
            this.btnApplyConfiguration.UseVisualStyleBackColor = true;
            this.btnApplyConfiguration.Click += new System.EventHandler(this.btnApplyConfiguration_Click);
            this.btnApplyConfiguration.MouseHover += new System.EventHandler(this.btnApplyConfiguration_MouseHover);
            this.btnApplyConfiguration.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnApplyConfiguration_MouseUp);
            // 
            // btnApList
            // 
            this.btnApList.BackgroundImage = global::ZENVIVIK.Properties.Resources.nav_aplist_active;
            this.btnApList.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnApList, "btnApList");
            this.btnApList.Name = "btnApList";
            this.btnApList.UseVisualStyleBackColor = true;
            this.btnApList.Click += new System.EventHandler(this.btnApList_Click);
            this.btnApList.MouseHover += new System.EventHandler(this.btnApList_MouseHover);
            this.btnApList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnApList_MouseUp);
            // 
            // btnEditProfile
            // 
            this.btnEditProfile.BackgroundImage = global::ZENVIVIK.Properties.Resources.nav_editprofile0;
            this.btnEditProfile.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnEditProfile, "btnEditProfile");
            this.btnEditProfile.Name = "btnEditProfile";
            this.btnEditProfile.UseVisualStyleBackColor = true;
            this.btnEditProfile.Click += new System.EventHandler(this.btnEditProfile_Click);
            this.btnEditProfile.MouseHover += new System.EventHandler(this.btnEditProfile_MouseHover);
            this.btnEditProfile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnEditProfile_MouseUp);
            // 
            // pnlApplyConfig
            // 
            resources.ApplyResources(this.pnlApplyConfig, "pnlApplyConfig");
            this.pnlApplyConfig.BackColor = System.Drawing.Color.White;
            this.pnlApplyConfig.Name = "pnlApplyConfig";
            // 
            // btnChangableLanguage
            // 
            resources.ApplyResources(this.btnChangableLanguage, "btnChangableLanguage");
            this.btnChangableLanguage.BackColor = System.Drawing.Color.White;
            this.btnChangableLanguage.BackgroundImage = global::ZENVIVIK.Properties.Resources.btn_setting;
            this.btnChangableLanguage.FlatAppearance.BorderSize = 0;
            this.btnChangableLanguage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangableLanguage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangableLanguage.ImageActive = null;
            this.btnChangableLanguage.ImageHover = null;
            this.btnChangableLanguage.ImageInactive = null;
            this.btnChangableLanguage.MaximumWidth = 150;
            this.btnChangableLanguage.Name = "btnChangableLanguage";
            this.btnChangableLanguage.UseVisualStyleBackColor = false;
            this.btnChangableLanguage.Click += new System.EventHandler(this.btnChangableLanguage_Click);
            this.btnChangableLanguage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnChangableLanguage_MouseDown);
            this.btnChangableLanguage.MouseEnter += new System.EventHandler(this.btnChangableLanguage_MouseEnter);
            this.btnChangableLanguage.MouseLeave += new System.EventHandler(this.btnChangableLanguage_MouseLeave);
            this.btnChangableLanguage.MouseHover += new System.EventHandler(this.btnChangableLanguage_MouseHover);
            this.btnChangableLanguage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnChangableLanguage_MouseUp);
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "MainWindow";
            this.ResizeEnd += new System.EventHandler(this.MainWindow_ResizeEnd);
            this.Resize += new System.EventHandler(this.MainWindow_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	
		protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // Add WS_EX_COMPOSITED to create params
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED

                return cp;
            }
        }

        private System.Windows.Forms.FormWindowState LastWindowState = new System.Windows.Forms.FormWindowState();
        
        private System.Windows.Forms.ToolTip toolTipSetting;

        private System.Windows.Forms.ToolTip toolTipAbout;
        
        private System.Windows.Forms.Button activeNavButton;

        private System.Windows.Forms.ToolTip toolTipApList;
        
        private System.Windows.Forms.ToolTip toolTipEditProfile;
        
        private System.Windows.Forms.ToolTip toolTipApplyConfig;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CustomBlankPanel pnlContent;
        private CustomBlankPanel pnlLeft;
        private CustomBlankPanel pnlFooter;
        private CustomBlankPanel panel1;
        private CustomAPListControl pnlApList;
        private CustomTabControl pnlEditProfile;
        private CustomApplyConfigControl pnlApplyConfig;
        private CustomBlankPanel panel2;
        private CustomUnfocusableButton btnChangableLanguage;
    }
}
