namespace BuretAdministrator
{
    partial class con_IP1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(con_IP1));
            this.btnCon = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.conn_IP1 = new System.Windows.Forms.MaskedTextBox();
            this.conn_IP2 = new System.Windows.Forms.MaskedTextBox();
            this.conn_IP3 = new System.Windows.Forms.MaskedTextBox();
            this.conn_IP4 = new System.Windows.Forms.MaskedTextBox();
            this.setIP4 = new System.Windows.Forms.MaskedTextBox();
            this.setIP3 = new System.Windows.Forms.MaskedTextBox();
            this.setIP2 = new System.Windows.Forms.MaskedTextBox();
            this.setIP1 = new System.Windows.Forms.MaskedTextBox();
            this.gb_misc = new System.Windows.Forms.GroupBox();
            this.lbl_slave = new System.Windows.Forms.Label();
            this.lbl_master = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.gb_misc.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCon
            // 
            this.btnCon.Location = new System.Drawing.Point(177, 20);
            this.btnCon.Name = "btnCon";
            this.btnCon.Size = new System.Drawing.Size(111, 34);
            this.btnCon.TabIndex = 5;
            this.btnCon.Text = "Connect";
            this.btnCon.UseVisualStyleBackColor = true;
            this.btnCon.Click += new System.EventHandler(this.btnCon_Click);
            // 
            // btnSet
            // 
            this.btnSet.Enabled = false;
            this.btnSet.Location = new System.Drawing.Point(177, 62);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(111, 34);
            this.btnSet.TabIndex = 10;
            this.btnSet.Text = "Set IP";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 190);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 15, 0);
            this.statusStrip1.Size = new System.Drawing.Size(309, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsLabel
            // 
            this.tsLabel.Name = "tsLabel";
            this.tsLabel.Size = new System.Drawing.Size(170, 17);
            this.tsLabel.Text = "Enter a buret IP to connect to...";
            // 
            // conn_IP1
            // 
            this.conn_IP1.Location = new System.Drawing.Point(14, 23);
            this.conn_IP1.Mask = "000";
            this.conn_IP1.Name = "conn_IP1";
            this.conn_IP1.PromptChar = ' ';
            this.conn_IP1.Size = new System.Drawing.Size(32, 26);
            this.conn_IP1.TabIndex = 1;
            this.conn_IP1.Text = "192";
            this.conn_IP1.Click += new System.EventHandler(this.conn_IP1_Click);
            // 
            // conn_IP2
            // 
            this.conn_IP2.Location = new System.Drawing.Point(52, 23);
            this.conn_IP2.Mask = "000";
            this.conn_IP2.Name = "conn_IP2";
            this.conn_IP2.PromptChar = ' ';
            this.conn_IP2.Size = new System.Drawing.Size(32, 26);
            this.conn_IP2.TabIndex = 2;
            this.conn_IP2.Text = "168";
            this.conn_IP2.Click += new System.EventHandler(this.conn_IP2_Click);
            // 
            // conn_IP3
            // 
            this.conn_IP3.Location = new System.Drawing.Point(93, 23);
            this.conn_IP3.Mask = "000";
            this.conn_IP3.Name = "conn_IP3";
            this.conn_IP3.PromptChar = ' ';
            this.conn_IP3.Size = new System.Drawing.Size(32, 26);
            this.conn_IP3.TabIndex = 3;
            this.conn_IP3.Text = "001";
            this.conn_IP3.Click += new System.EventHandler(this.conn_IP3_Click);
            // 
            // conn_IP4
            // 
            this.conn_IP4.Location = new System.Drawing.Point(132, 23);
            this.conn_IP4.Mask = "000";
            this.conn_IP4.Name = "conn_IP4";
            this.conn_IP4.PromptChar = ' ';
            this.conn_IP4.Size = new System.Drawing.Size(32, 26);
            this.conn_IP4.TabIndex = 4;
            this.conn_IP4.Click += new System.EventHandler(this.conn_IP4_Click);
            this.conn_IP4.Validating += new System.ComponentModel.CancelEventHandler(this.conn_IP4_Validating);
            // 
            // setIP4
            // 
            this.setIP4.Enabled = false;
            this.setIP4.Location = new System.Drawing.Point(132, 63);
            this.setIP4.Mask = "000";
            this.setIP4.Name = "setIP4";
            this.setIP4.PromptChar = ' ';
            this.setIP4.Size = new System.Drawing.Size(32, 26);
            this.setIP4.TabIndex = 9;
            this.setIP4.Click += new System.EventHandler(this.setIP4_Click);
            // 
            // setIP3
            // 
            this.setIP3.Enabled = false;
            this.setIP3.Location = new System.Drawing.Point(93, 63);
            this.setIP3.Mask = "000";
            this.setIP3.Name = "setIP3";
            this.setIP3.PromptChar = ' ';
            this.setIP3.Size = new System.Drawing.Size(32, 26);
            this.setIP3.TabIndex = 8;
            this.setIP3.Text = "001";
            this.setIP3.Click += new System.EventHandler(this.setIP3_Click);
            // 
            // setIP2
            // 
            this.setIP2.Enabled = false;
            this.setIP2.Location = new System.Drawing.Point(52, 63);
            this.setIP2.Mask = "000";
            this.setIP2.Name = "setIP2";
            this.setIP2.PromptChar = ' ';
            this.setIP2.Size = new System.Drawing.Size(32, 26);
            this.setIP2.TabIndex = 7;
            this.setIP2.Text = "168";
            this.setIP2.Click += new System.EventHandler(this.setIP2_Click);
            // 
            // setIP1
            // 
            this.setIP1.Enabled = false;
            this.setIP1.Location = new System.Drawing.Point(14, 63);
            this.setIP1.Mask = "000";
            this.setIP1.Name = "setIP1";
            this.setIP1.PromptChar = ' ';
            this.setIP1.Size = new System.Drawing.Size(32, 26);
            this.setIP1.TabIndex = 6;
            this.setIP1.Text = "192";
            this.setIP1.Click += new System.EventHandler(this.setIP1_Click);
            // 
            // gb_misc
            // 
            this.gb_misc.Controls.Add(this.lbl_slave);
            this.gb_misc.Controls.Add(this.lbl_master);
            this.gb_misc.Enabled = false;
            this.gb_misc.Location = new System.Drawing.Point(14, 102);
            this.gb_misc.Name = "gb_misc";
            this.gb_misc.Size = new System.Drawing.Size(274, 72);
            this.gb_misc.TabIndex = 13;
            this.gb_misc.TabStop = false;
            this.gb_misc.Text = "Misc.";
            // 
            // lbl_slave
            // 
            this.lbl_slave.AutoSize = true;
            this.lbl_slave.Location = new System.Drawing.Point(6, 42);
            this.lbl_slave.Name = "lbl_slave";
            this.lbl_slave.Size = new System.Drawing.Size(135, 20);
            this.lbl_slave.TabIndex = 1;
            this.lbl_slave.Text = "Firmware (Slave): ";
            // 
            // lbl_master
            // 
            this.lbl_master.AutoSize = true;
            this.lbl_master.Location = new System.Drawing.Point(6, 22);
            this.lbl_master.Name = "lbl_master";
            this.lbl_master.Size = new System.Drawing.Size(145, 20);
            this.lbl_master.TabIndex = 0;
            this.lbl_master.Text = "Firmware (Master): ";
            // 
            // con_IP1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(309, 212);
            this.Controls.Add(this.gb_misc);
            this.Controls.Add(this.setIP4);
            this.Controls.Add(this.setIP3);
            this.Controls.Add(this.setIP2);
            this.Controls.Add(this.setIP1);
            this.Controls.Add(this.conn_IP4);
            this.Controls.Add(this.conn_IP3);
            this.Controls.Add(this.conn_IP2);
            this.Controls.Add(this.conn_IP1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnCon);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(325, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(325, 250);
            this.Name = "con_IP1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Buret Administrator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.gb_misc.ResumeLayout(false);
            this.gb_misc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCon;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsLabel;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.MaskedTextBox conn_IP1;
        private System.Windows.Forms.MaskedTextBox conn_IP2;
        private System.Windows.Forms.MaskedTextBox conn_IP3;
        private System.Windows.Forms.MaskedTextBox conn_IP4;
        private System.Windows.Forms.MaskedTextBox setIP4;
        private System.Windows.Forms.MaskedTextBox setIP3;
        private System.Windows.Forms.MaskedTextBox setIP2;
        private System.Windows.Forms.MaskedTextBox setIP1;
        private System.Windows.Forms.GroupBox gb_misc;
        private System.Windows.Forms.Label lbl_slave;
        private System.Windows.Forms.Label lbl_master;
    }
}
