namespace ApplicationRegistrationFileMaker
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tAluData = new System.Windows.Forms.TextBox();
            this.chStrongCrypto = new System.Windows.Forms.CheckBox();
            this.cAppType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cInterface = new System.Windows.Forms.ComboBox();
            this.cAtrHistoricalBytes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.bWriteAIF = new System.Windows.Forms.Button();
            this.tAid = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tAluType = new System.Windows.Forms.TextBox();
            this.tMnemonic = new System.Windows.Forms.TextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.tSession = new System.Windows.Forms.TextBox();
            this.lSession = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tAluData
            // 
            this.tAluData.AllowDrop = true;
            this.tAluData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tAluData.Location = new System.Drawing.Point(12, 39);
            this.tAluData.Multiline = true;
            this.tAluData.Name = "tAluData";
            this.tAluData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tAluData.Size = new System.Drawing.Size(292, 407);
            this.tAluData.TabIndex = 0;
            this.tAluData.Text = "Drag and drop an ALU here";
            this.toolTip1.SetToolTip(this.tAluData, "Drag an ALU file onto this box");
            this.tAluData.TextChanged += new System.EventHandler(this.tAluData_TextChanged);
            this.tAluData.DragDrop += new System.Windows.Forms.DragEventHandler(this.tAluData_DragDrop);
            this.tAluData.DragEnter += new System.Windows.Forms.DragEventHandler(this.tAluData_DragEnter);
            // 
            // chStrongCrypto
            // 
            this.chStrongCrypto.AutoSize = true;
            this.chStrongCrypto.Location = new System.Drawing.Point(313, 279);
            this.chStrongCrypto.Name = "chStrongCrypto";
            this.chStrongCrypto.Size = new System.Drawing.Size(89, 17);
            this.chStrongCrypto.TabIndex = 14;
            this.chStrongCrypto.Text = "Strong crypto";
            this.chStrongCrypto.UseVisualStyleBackColor = true;
            // 
            // cAppType
            // 
            this.cAppType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cAppType.FormattingEnabled = true;
            this.cAppType.Items.AddRange(new object[] {
            "Standard",
            "Default",
            "Shell"});
            this.cAppType.Location = new System.Drawing.Point(313, 133);
            this.cAppType.Name = "cAppType";
            this.cAppType.Size = new System.Drawing.Size(142, 21);
            this.cAppType.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(310, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "App.type";
            // 
            // cInterface
            // 
            this.cInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cInterface.FormattingEnabled = true;
            this.cInterface.Items.AddRange(new object[] {
            "Contact only",
            "Contactless only",
            "Both contact and contactless"});
            this.cInterface.Location = new System.Drawing.Point(313, 212);
            this.cInterface.Name = "cInterface";
            this.cInterface.Size = new System.Drawing.Size(142, 21);
            this.cInterface.TabIndex = 11;
            // 
            // cAtrHistoricalBytes
            // 
            this.cAtrHistoricalBytes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cAtrHistoricalBytes.FormattingEnabled = true;
            this.cAtrHistoricalBytes.Items.AddRange(new object[] {
            "No access required",
            "Writes to primary ATR",
            "Writes to secondary ATR"});
            this.cAtrHistoricalBytes.Location = new System.Drawing.Point(313, 252);
            this.cAtrHistoricalBytes.Name = "cAtrHistoricalBytes";
            this.cAtrHistoricalBytes.Size = new System.Drawing.Size(142, 21);
            this.cAtrHistoricalBytes.TabIndex = 13;
            this.cAtrHistoricalBytes.Tag = "No access required";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(310, 157);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "ALU type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(310, 196);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Interface";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(310, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "ATR historical bytes";
            // 
            // bWriteAIF
            // 
            this.bWriteAIF.Location = new System.Drawing.Point(313, 361);
            this.bWriteAIF.Name = "bWriteAIF";
            this.bWriteAIF.Size = new System.Drawing.Size(142, 51);
            this.bWriteAIF.TabIndex = 17;
            this.bWriteAIF.Text = "Write registration file";
            this.toolTip1.SetToolTip(this.bWriteAIF, "Saves file to root of C: drive");
            this.bWriteAIF.UseVisualStyleBackColor = true;
            this.bWriteAIF.Click += new System.EventHandler(this.bWriteAIF_Click);
            // 
            // tAid
            // 
            this.tAid.Location = new System.Drawing.Point(313, 94);
            this.tAid.Name = "tAid";
            this.tAid.Size = new System.Drawing.Size(142, 20);
            this.tAid.TabIndex = 4;
            this.tAid.TextChanged += new System.EventHandler(this.tAid_TextChanged);
            this.tAid.Leave += new System.EventHandler(this.tAid_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(310, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "AID";
            // 
            // tAluType
            // 
            this.tAluType.Enabled = false;
            this.tAluType.Location = new System.Drawing.Point(313, 173);
            this.tAluType.Name = "tAluType";
            this.tAluType.Size = new System.Drawing.Size(142, 20);
            this.tAluType.TabIndex = 8;
            this.tAluType.Text = "Unprotected";
            // 
            // tMnemonic
            // 
            this.tMnemonic.Location = new System.Drawing.Point(313, 55);
            this.tMnemonic.Name = "tMnemonic";
            this.tMnemonic.Size = new System.Drawing.Size(142, 20);
            this.tMnemonic.TabIndex = 2;
            this.tMnemonic.TextChanged += new System.EventHandler(this.tMnemonic_TextChanged);
            this.tMnemonic.Leave += new System.EventHandler(this.tMnemonic_Leave);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.writePathToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(468, 24);
            this.menuStrip1.TabIndex = 18;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // writePathToolStripMenuItem
            // 
            this.writePathToolStripMenuItem.Name = "writePathToolStripMenuItem";
            this.writePathToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.writePathToolStripMenuItem.Text = "Write Path";
            this.writePathToolStripMenuItem.Click += new System.EventHandler(this.writePathToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(310, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Application mnemonic";
            // 
            // tSession
            // 
            this.tSession.Location = new System.Drawing.Point(313, 324);
            this.tSession.MaxLength = 5;
            this.tSession.Name = "tSession";
            this.tSession.Size = new System.Drawing.Size(64, 20);
            this.tSession.TabIndex = 16;
            this.tSession.Text = "0";
            this.tSession.TextChanged += new System.EventHandler(this.tSession_TextChanged);
            this.tSession.Leave += new System.EventHandler(this.tSession_Leave);
            // 
            // lSession
            // 
            this.lSession.AutoSize = true;
            this.lSession.Location = new System.Drawing.Point(310, 308);
            this.lSession.Name = "lSession";
            this.lSession.Size = new System.Drawing.Size(65, 13);
            this.lSession.TabIndex = 15;
            this.lSession.Text = "Session size";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 458);
            this.Controls.Add(this.lSession);
            this.Controls.Add(this.tSession);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tMnemonic);
            this.Controls.Add(this.tAluType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tAid);
            this.Controls.Add(this.bWriteAIF);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cAtrHistoricalBytes);
            this.Controls.Add(this.cInterface);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cAppType);
            this.Controls.Add(this.chStrongCrypto);
            this.Controls.Add(this.tAluData);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "MULTOS Application Registration File Creator";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tAluData;
        private System.Windows.Forms.CheckBox chStrongCrypto;
        private System.Windows.Forms.ComboBox cAppType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cInterface;
        private System.Windows.Forms.ComboBox cAtrHistoricalBytes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bWriteAIF;
        private System.Windows.Forms.TextBox tAid;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tAluType;
        private System.Windows.Forms.TextBox tMnemonic;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tSession;
        private System.Windows.Forms.Label lSession;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem writePathToolStripMenuItem;
    }
}
