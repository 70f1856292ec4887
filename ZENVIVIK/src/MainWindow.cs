/*
 * Runs the main window: the three navigation buttons decide which of the three content panels is
 * visible, and the panels' own Back/Next buttons reach the same navigation handlers. Each
 * navigation MouseUp handler switches images and visibility, then calls PerformClick so that the
 * matching Click handler loads the selected model into the panel being shown. The static isEnable
 * flag is shared by every handler here: while it is false, buttons do nothing and the window
 * cannot be closed. On closing, the saved state of five profile lists decides whether the user is
 * asked to save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZENVIVIK.Properties;
using System.Collections.Generic;
using wrapper;

namespace ZENVIVIK {
	/// <summary>
	/// 主視窗
	/// </summary>
	public partial class MainWindow : Form {
		/// <summary>
		/// Set only by the list-taking constructor, so it stays null if only the parameterless
		/// constructor runs.
		/// </summary>
		public static Form hThis = null;
        static bool isProfileListSaved = false;
		
		/// <summary>
		/// Static, so it is shared by all instances, and every event handler below checks it before
		/// acting.
		/// </summary>
		static bool isEnable = true;
		public static bool Enable {
			get { return MainWindow.isEnable; }
			set { MainWindow.isEnable = value; }
		}
		
		/// <summary>
		/// When true, FormClosing skips the save check entirely and closes.
		/// </summary>
		public static bool ProfileListSaved {
			get {
				return MainWindow.isProfileListSaved;
			}
			set {
				MainWindow.isProfileListSaved = value;
			}
		}
		
		public MainWindow() {
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			
			//  UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer give a flicker-free painting.
			this.SetStyle(ControlStyles.UserPaint| ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered=true;
			
			// Must run before the lines below, because they use controls that InitializeComponent
			// creates.
			InitializeComponent();
			
			#region 主畫面標題列名稱
			String thistitle = Resource.getInstance().getMsg("IDS_MAINSCREEN_CAPTION", "");
			Text = thistitle;
			#endregion
			
			//	Same color as the page edit text labels
			Color lblcolor = ColorTranslator.FromHtml("#32424e");
			lblCopyright.ForeColor = lblcolor;
			
            lblCopyright.Text = Resource.getInstance().getMsg("IDS_MAINSCREEN_COPYRIGHT", "");
            toolTipAbout.ToolTipTitle = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_ABOUT_TITLE", "");
			toolTipSetting.ToolTipTitle = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_SETTING_TITLE", "");
			
			//read 25 extra pixel of right panel's parent panel
			lblCopyright.Location = new System.Drawing.Point(this.Width - pnlFooter.Location.X - 25 - lblCopyright.LabelSize.Width, lblCopyright.Location.Y);
			// Shrinking the window below its starting client size then shows scroll bars instead
			// of clipping the content.
			this.AutoScrollMinSize = ClientSize;
			// Matches the designer, which gives btnApList the active image and the other two
			// buttons their inactive images.
			activeNavButton = btnApList;
			btnApList.setRightNeighbour(btnEditProfile);
			btnEditProfile.setRightNeighbour(btnApplyConfiguration);
			
			#region Custom button event handlers
			// Panel Next/Back buttons call the same MouseUp handlers as the navigation buttons, so
			// both routes switch images and visibility the same way.
			pnlApList.NextButtonClicked += copyProfiles;
			pnlEditProfile.BackButtonClicked += toApList;
			pnlEditProfile.NextButtonClicked += toApplyConfigTab;
			pnlApplyConfig.BackButtonClicked += toEditProfileTab;
			#endregion
			
			pnlApList.bindToTheLists();
			pnlApplyConfig.bindToTheLists();
			
			#region 檢查關閉視窗時, 是否有存檔
			FormClosing += MainWindow_FormClosing;
			#endregion
			
			#region 刪除 VirtualStore 下含有 .cfg 檔的 language 資料夾
			// Any exception, such as a missing VirtualStore folder, is swallowed, so startup
			// continues; an exception part way through stops the remaining deletions.
			try {
				String nowUsr = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\VirtualStore";
				// Searches recursively for folders named "language"; the file check below is not
				// recursive, so a folder is deleted with all its contents only when a .cfg file
				// sits directly inside it.
				String[] dirs = Directory.GetDirectories(nowUsr, "language", SearchOption.AllDirectories);
				if (dirs.Length > 0) {
					foreach(String d in dirs) {
						String[] file = Directory.GetFiles( d, "*.cfg"	);
						if(file.Length > 0) {
						    Directory.Delete(d, true);
						}
					}
				}
			} catch(Exception) {
			}
			#endregion
		}
		
		/// <summary>
		/// Chains to this(), so all setup above has finished before the APs are appended to the
		/// shared list and hThis is set.
		/// </summary>
		public MainWindow(List<AP> registeredApList):this()
		{
			Resource.getInstance().getAPList().AddRange(registeredApList);
			hThis = this;
		}
		
		#region Custom button event handlers
		
		#region custom button to AP List
		/// <summary>
		/// The MouseUp call ends in btnEditProfile_Click, which calls setSelectedModel with -1, so
		/// the panel receives -1 first and then 0 from the next line.
		/// </summary>
		private void copyProfiles(Object sender, EventArgs e) {
			this.btnEditProfile_MouseUp(btnEditProfile, null);
			this.pnlEditProfile.setSelectedModel(0, Resource.getInstance().SelectedModel);
		}
		#endregion
		
		#region custom button back to AP List
		private void toApList(Object sender, EventArgs e) {
			this.btnApList_MouseUp(btnApList, null);
		}
		#endregion
		
		#region custom button next to Apply Config section
		private void toApplyConfigTab(Object sender, EventArgs e) {
			this.btnApplyConfiguration_MouseUp(btnApplyConfiguration, null);
		}
		#endregion
		
		#region custom button back to Edit Profile section
		private void toEditProfileTab(Object sender, EventArgs e) {
			this.btnEditProfile_MouseUp(btnEditProfile, null);
		}
		#endregion
		
		#endregion
		
        /// <summary>
        /// Returns true if all five lists are saved, or if the dialog returns neither Accepted nor
        /// Closed. Accepted runs the save flow and returns whether it succeeded, and Closed returns
        /// false. For example, if only the SSID list is unsaved, FindIndex returns 0 rather than
        /// -1, so the prompt is shown.
        /// </summary>
        public bool saveBeforeClosing() {
			// 檢查各個 Profile 清單是否都已存檔,
			//	若都儲存過, 則不需詢問是否要存檔
			bool[] isSavedList = new bool[5]{
				Resource.getInstance().getSSIDList().getSavedState(),
				Resource.getInstance().getSecurityList().getSavedState(),
				Resource.getInstance().getRADIUSList().getSavedState(),
				Resource.getInstance().getMACFilterList().getSavedState(),
				Resource.getInstance().getL2IsolationList().getSavedState()
			};
			if( Array.FindIndex(isSavedList, c => !c) != -1 ) {
				MessageDialogResult result = ZACMessageBox.Show(
					Resource.getInstance().getMsg("IDS_MSG_MAINSCREEN_FORMCLOSING_MESSAGE", ""),
					Resource.getInstance().getMsg("IDS_MSG_MAINSCREEN_FORMCLOSING_TITLE", ""),
					Resource.getInstance().getMsg("IDS_MSG_MAINSCREEN_FORMCLOSING_CAPTION", ""),
					MessageDialogButton.YesNo, MessageDialogIcon.Information);
				
				if (result == MessageDialogResult.Accepted) {
					FlowFileSaving flowSaveFlie = new FlowFileSaving();
					flowSaveFlie.run();
					return flowSaveFlie.isSuccess();
				} else if ( result == MessageDialogResult.Closed ) {
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// Disabled: closing is always cancelled. Enabled and ProfileListSaved: it closes without a
		/// prompt. Otherwise it is cancelled only if saveBeforeClosing returns false.
		/// </summary>
		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e) {
			if( isEnable ) {
        		if(!isProfileListSaved && !saveBeforeClosing()) {
        			e.Cancel=true;
        		}
			} else {
				e.Cancel=true;
			}
		}
		
		#region About button
		/// <summary>
		/// The image follows the mouse: active on press, hover on enter, and the plain image again
		/// on leave or release.
		/// </summary>
		void btnAbout_MouseDown(object sender, MouseEventArgs e) {
			if(isEnable) {
				btnAbout.BackgroundImage = Properties.Resources.btn_about_active;
			}
		}
		void btnAbout_MouseEnter(object sender, EventArgs e) {
			if(isEnable) {
				btnAbout.BackgroundImage = Properties.Resources.btn_about_hover;
			}
		}
		/// <summary>
		/// The tooltip is shown explicitly on hover, with its text loaded from the resource strings
		/// each time.
		/// </summary>
		void btnAbout_MouseHover(object sender, EventArgs e) {
			if(isEnable) {
				String ttMsg = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_ABOUT_TEXT", "");
				toolTipAbout.Show(ttMsg, btnAbout);
			}
		}
		void btnAbout_MouseLeave(object sender, EventArgs e) {
			if(isEnable) {
				btnAbout.BackgroundImage = Properties.Resources.btn_about;
			}
		}
		void btnAbout_MouseUp(object sender, MouseEventArgs e) {
			if(isEnable) {
				btnAbout.BackgroundImage = Properties.Resources.btn_about;
			}
		}
		void btnAbout_Click(object sender, EventArgs e) {
			if(isEnable) {
				(new FlowAbout()).run();
			}
		}
		#endregion
		
		#region Language setting button
		/// <summary>
		/// Uses the same image pattern as the About button, with the setting images.
		/// </summary>
		void btnChangableLanguage_MouseDown(object sender, MouseEventArgs e) {
			if(isEnable) {
				btnChangableLanguage.BackgroundImage = Properties.Resources.btn_setting_active;
			}
		}
		void btnChangableLanguage_MouseEnter(object sender, EventArgs e) {
			if(isEnable) {
				btnChangableLanguage.BackgroundImage = Properties.Resources.btn_setting_hover;
			}
		}
		void btnChangableLanguage_MouseHover(object sender, EventArgs e) {
			if(isEnable) {
				String ttMsg = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_SETTING_TEXT", "");
				toolTipSetting.Show(ttMsg, btnChangableLanguage);
			}
		}
		void btnChangableLanguage_MouseLeave(object sender, EventArgs e) {
			if(isEnable) {
				btnChangableLanguage.BackgroundImage = Properties.Resources.btn_setting;
			}
		}
		void btnChangableLanguage_MouseUp(object sender, MouseEventArgs e) {
			if(isEnable) {
				btnChangableLanguage.BackgroundImage = Properties.Resources.btn_setting;
			}
		}
		void btnChangableLanguage_Click(object sender, EventArgs e) {
			if(isEnable) {
				(new FlowLanguage()).run();
			}
		}
		#endregion
		
		#region The three navigation buttons
		/// <summary>
		/// Resets the other two button images and hides the tooltip; the panel switch itself
		/// happens in btnApList_Click, which PerformClick raises.
		/// </summary>
		void btnApList_MouseUp(object sender, MouseEventArgs e) {
			if(isEnable) {
				toolTipApList.Hide(btnApList);
				btnEditProfile.BackgroundImage = Properties.Resources.nav_editprofile0;
				btnApplyConfiguration.BackgroundImage = Properties.Resources.nav_apply0;
				btnApList.PerformClick();
			}
		}
		/// <summary>
		/// Here the visibility change lives in Click, while the other two navigation buttons change
		/// visibility in MouseUp.
		/// </summary>
		void btnApList_Click(object sender, EventArgs e) {
			if(isEnable) {
				pnlApList.Visible = true;
				pnlEditProfile.Visible = false;
				pnlApplyConfig.Visible = false;
				if (pnlApplyConfig.isUpgrade()) {
					//	升級後要先將 boolean 改回來, 下一個動作才會重載顯示連線狀態
					pnlApplyConfig.setUpgrade(false);
					//	重新更新所有連線狀態
					pnlApList.updateDataTable();
				}
			}
		}
		void btnApList_MouseHover(object sender, EventArgs e) {
			if(isEnable) {
				String ttMsg = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_APLIST_TEXT", "");
				toolTipApList.Show(ttMsg, btnApList);
			}
		}

		/// <summary>
		/// Sets visibility before PerformClick, so the edit panel is already shown when Click loads
		/// the model into it.
		/// </summary>
		void btnEditProfile_MouseUp(object sender, MouseEventArgs e) {
			if(isEnable) {
				toolTipEditProfile.Hide(btnEditProfile);
				btnApList.BackgroundImage = Properties.Resources.nav_aplist0;
				btnApplyConfiguration.BackgroundImage = Properties.Resources.nav_apply0;
				pnlApList.Visible = false;
				pnlEditProfile.Visible = true;
				pnlApplyConfig.Visible = false;
				btnEditProfile.PerformClick();
			}
		}
		/// <summary>
		/// Loads the selected model with -1 as the first argument; copyProfiles passes 0 afterwards
		/// when coming from the AP list.
		/// </summary>
		void btnEditProfile_Click(object sender, EventArgs e) {
			if(isEnable) {
				pnlEditProfile.setSelectedModel(-1, Resource.getInstance().SelectedModel);
			}
		}
		void btnEditProfile_MouseHover(object sender, EventArgs e) {
			if(isEnable) {
				String ttMsg = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_EDITPROFILE_TEXT", "");
				toolTipEditProfile.Show(ttMsg, btnEditProfile);
			}
		}
		/// <summary>
		/// Follows the same order as the edit-profile handler: images, then visibility, then Click
		/// to load the model.
		/// </summary>
		void btnApplyConfiguration_MouseUp(object sender, MouseEventArgs e) {
			if(isEnable) {
				toolTipApplyConfig.Hide(btnApplyConfiguration);
				btnApList.BackgroundImage = Properties.Resources.nav_aplist0;
				btnEditProfile.BackgroundImage = Properties.Resources.nav_editprofile0;
				pnlApList.Visible = false;
				pnlEditProfile.Visible = false;
				pnlApplyConfig.Visible = true;
				btnApplyConfiguration.PerformClick();
			}
		}
		void btnApplyConfiguration_Click(object sender, EventArgs e) {
			if(isEnable) {
				pnlApplyConfig.setSelectedModel(Resource.getInstance().SelectedModel);
			}
		}
		void btnApplyConfiguration_MouseHover(object sender, EventArgs e) {
			if(isEnable) {
				String ttMsg = Resource.getInstance().getMsg("IDS_MAINSCREEN_TOOLTIP_APPLY_CONFIGURATOR_TEXT", "");
				toolTipApplyConfig.Show(ttMsg, btnApplyConfiguration);
			}
		}
		#endregion
		
		#region MainWindow_Resize/ MainWindow_ResizeEnd/ OnResizeBegin/ OnResizeEnd
		/// <summary>
		/// Resize fires repeatedly during a drag, so this refreshes only when the window state
		/// changes, such as Normal to Maximized, which does not raise ResizeEnd.
		/// </summary>
		void MainWindow_Resize(object sender, EventArgs e)
        {
        	// LastWindowState starts at the enum's default value, Normal, so a resize in the
        	// Normal state does not refresh until the state actually changes.
        	if(WindowState != LastWindowState) {
        		//WindowState has changed.
	            LastWindowState = WindowState ;
	            this.Refresh();
        	}
        }
        void MainWindow_ResizeEnd(object sender, EventArgs e)
        {
            this.Refresh();
        }
        
        /// <summary>
        /// Pairs with OnResizeEnd: layout is held for the whole drag, then ResumeLayout runs the
        /// pending layout once.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e)
        {
            SuspendLayout();
            base.OnResizeBegin(e);
        }
        
        protected override void OnResizeEnd(EventArgs e)
        {
            ResumeLayout();
            base.OnResizeEnd(e);
        }
        #endregion
	}
}
