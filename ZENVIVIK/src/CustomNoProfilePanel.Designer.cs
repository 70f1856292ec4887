namespace ZENVIVIK
{
    partial class CustomNoProfilePanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pnlBorder = new ZENVIVIK.CustomPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlShow = new System.Windows.Forms.Panel();
            this.btnOpen = new ZENVIVIK.CustomUnfocusableButton();
            this.btnCreate = new ZENVIVIK.CustomUnfocusableButton();
            this.btnAPList = new ZENVIVIK.CustomUnfocusableButton();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblFourthLine = new ZENVIVIK.CustomLabel();
            this.lblThirdLine = new ZENVIVIK.CustomLabel();
            this.lblSecondLine = new ZENVIVIK.CustomLabel();
            this.lblFirstLine = new ZENVIVIK.CustomLabel();
            this.lblTitle = new ZENVIVIK.CustomLabel();
            this.toolTipAPlist = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCreate = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipOpenFile = new System.Windows.Forms.ToolTip(this.components);
            this.pnlBorder.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBorder
            // 
            this.pnlBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBorder.BackColor = System.Drawing.Color.White;
            this.pnlBorder.Controls.Add(this.tableLayoutPanel1);
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(832, 458);
            this.pnlBorder.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 830F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnlShow, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(830, 456);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // pnlShow
            // 
            this.pnlShow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShow.BackColor = System.Drawing.Color.White;
            this.pnlShow.Controls.Add(this.btnOpen);
            this.pnlShow.Controls.Add(this.btnCreate);
            this.pnlShow.Controls.Add(this.btnAPList);
            this.pnlShow.Controls.Add(this.picWarning);
            this.pnlShow.Controls.Add(this.lblFourthLine);
            this.pnlShow.Controls.Add(this.lblThirdLine);
            this.pnlShow.Controls.Add(this.lblSecondLine);
            this.pnlShow.Controls.Add(this.lblFirstLine);
            this.pnlShow.Controls.Add(this.lblTitle);
            this.pnlShow.Location = new System.Drawing.Point(3, 3);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Size = new System.Drawing.Size(824, 450);
            this.pnlShow.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.White;
            this.btnOpen.BackgroundImage = global::ZENVIVIK.Properties.Resources.btn_icon_open;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ImageActive = null;
            this.btnOpen.ImageHover = null;
            this.btnOpen.ImageInactive = null;
            this.btnOpen.Location = new System.Drawing.Point(548, 335);
            this.btnOpen.MaximumWidth = 150;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(30, 30);
            this.btnOpen.TabIndex = 8;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnOpen.MouseEnter += new System.EventHandler(this.btnOpen_MouseEnter);
            this.btnOpen.MouseLeave += new System.EventHandler(this.btnOpen_MouseLeave);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.White;
            this.btnCreate.BackgroundImage = global::ZENVIVIK.Properties.Resources.btn_icon_create;
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCreate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.ImageActive = null;
            this.btnCreate.ImageHover = null;
            this.btnCreate.ImageInactive = null;
            this.btnCreate.Location = new System.Drawing.Point(437, 303);
            this.btnCreate.MaximumWidth = 150;
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(24, 30);
            this.btnCreate.TabIndex = 7;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            this.btnCreate.MouseEnter += new System.EventHandler(this.btnCreate_MouseEnter);
            this.btnCreate.MouseLeave += new System.EventHandler(this.btnCreate_MouseLeave);
            // 
            // btnAPList
            // 
            this.btnAPList.BackColor = System.Drawing.Color.White;
            this.btnAPList.BackgroundImage = global::ZENVIVIK.Properties.Resources.btn_icon_aplist;
            this.btnAPList.FlatAppearance.BorderSize = 0;
            this.btnAPList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAPList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAPList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAPList.ImageActive = null;
            this.btnAPList.ImageHover = null;
            this.btnAPList.ImageInactive = null;
            this.btnAPList.Location = new System.Drawing.Point(449, 269);
            this.btnAPList.MaximumWidth = 150;
            this.btnAPList.Name = "btnAPList";
            this.btnAPList.Size = new System.Drawing.Size(38, 30);
            this.btnAPList.TabIndex = 6;
            this.btnAPList.UseVisualStyleBackColor = false;
            this.btnAPList.Click += new System.EventHandler(this.btnAPList_Click);
            this.btnAPList.MouseEnter += new System.EventHandler(this.btnAPList_MouseEnter);
            this.btnAPList.MouseLeave += new System.EventHandler(this.btnAPList_MouseLeave);
            // 
            // picWarning
            // 
            this.picWarning.BackColor = System.Drawing.Color.White;
            this.picWarning.BackgroundImage = global::ZENVIVIK.Properties.Resources.icon_warning;
            this.picWarning.Location = new System.Drawing.Point(340, 40);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(130, 138);
            this.picWarning.TabIndex = 0;
            this.picWarning.TabStop = false;
            // 
            // lblFourthLine
            // 
            this.lblFourthLine.AutoSize = true;
            this.lblFourthLine.BackColor = System.Drawing.Color.White;
            this.lblFourthLine.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblFourthLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblFourthLine.ForeColor = System.Drawing.Color.Black;
            this.lblFourthLine.Location = new System.Drawing.Point(259, 343);
            this.lblFourthLine.MaximumSize = new System.Drawing.Size(750, 20);
            this.lblFourthLine.Name = "lblFourthLine";
            this.lblFourthLine.ShowBorder = false;
            this.lblFourthLine.Size = new System.Drawing.Size(0, 20);
            this.lblFourthLine.TabIndex = 5;
            // 
            // lblThirdLine
            // 
            this.lblThirdLine.AutoSize = true;
            this.lblThirdLine.BackColor = System.Drawing.Color.White;
            this.lblThirdLine.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblThirdLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblThirdLine.ForeColor = System.Drawing.Color.Black;
            this.lblThirdLine.Location = new System.Drawing.Point(259, 309);
            this.lblThirdLine.MaximumSize = new System.Drawing.Size(750, 20);
            this.lblThirdLine.Name = "lblThirdLine";
            this.lblThirdLine.ShowBorder = false;
            this.lblThirdLine.Size = new System.Drawing.Size(0, 20);
            this.lblThirdLine.TabIndex = 4;
            // 
            // lblSecondLine
            // 
            this.lblSecondLine.AutoSize = true;
            this.lblSecondLine.BackColor = System.Drawing.Color.White;
            this.lblSecondLine.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblSecondLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblSecondLine.ForeColor = System.Drawing.Color.Black;
            this.lblSecondLine.Location = new System.Drawing.Point(259, 275);
            this.lblSecondLine.MaximumSize = new System.Drawing.Size(750, 20);
            this.lblSecondLine.Name = "lblSecondLine";
            this.lblSecondLine.ShowBorder = false;
            this.lblSecondLine.Size = new System.Drawing.Size(0, 20);
            this.lblSecondLine.TabIndex = 3;
            // 
            // lblFirstLine
            // 
            this.lblFirstLine.AutoSize = true;
            this.lblFirstLine.BackColor = System.Drawing.Color.White;
            this.lblFirstLine.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblFirstLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblFirstLine.ForeColor = System.Drawing.Color.Black;
            this.lblFirstLine.Location = new System.Drawing.Point(259, 229);
            this.lblFirstLine.MaximumSize = new System.Drawing.Size(800, 20);
            this.lblFirstLine.Name = "lblFirstLine";
            this.lblFirstLine.ShowBorder = false;
            this.lblFirstLine.Size = new System.Drawing.Size(0, 20);
            this.lblFirstLine.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderLabel = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(225)))), ((int)(((byte)(231)))));
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(286, 186);
            this.lblTitle.MaximumSize = new System.Drawing.Size(800, 36);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.ShowBorder = false;
            this.lblTitle.Size = new System.Drawing.Size(0, 36);
            this.lblTitle.TabIndex = 1;
            // 
            // CustomNoProfilePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlBorder);
            this.Name = "CustomNoProfilePanel";
            this.Size = new System.Drawing.Size(832, 498);
            this.pnlBorder.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlShow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ZENVIVIK.CustomPanel pnlBorder;
        private System.Windows.Forms.Panel pnlShow;
        private System.Windows.Forms.PictureBox picWarning;
        private ZENVIVIK.CustomUnfocusableButton btnAPList;
        private ZENVIVIK.CustomLabel lblFourthLine;
        private ZENVIVIK.CustomLabel lblThirdLine;
        private ZENVIVIK.CustomLabel lblSecondLine;
        private ZENVIVIK.CustomLabel lblFirstLine;
        private ZENVIVIK.CustomLabel lblTitle;
        private ZENVIVIK.CustomUnfocusableButton btnCreate;
        private ZENVIVIK.CustomUnfocusableButton btnOpen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolTip toolTipAPlist;
        private System.Windows.Forms.ToolTip toolTipCreate;
        private System.Windows.Forms.ToolTip toolTipOpenFile;
    }
}
