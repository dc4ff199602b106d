namespace DelayedSMSSender
{
    partial class Register
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes resources used by the form.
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.text_regkey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.register_menu = new System.Windows.Forms.MainMenu();
            this.menuItem_register = new System.Windows.Forms.MenuItem();
            this.menuItem_cancel = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 51);
            this.label2.Text = "Please register Pririro\'s DelayedSMSSender at Pririro.com!";
            // 
            // text_regkey
            // 
            this.text_regkey.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.text_regkey.Location = new System.Drawing.Point(3, 76);
            this.text_regkey.MaxLength = 12;
            this.text_regkey.Name = "text_regkey";
            this.text_regkey.Size = new System.Drawing.Size(151, 22);
            this.text_regkey.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(3, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 22);
            this.label1.Text = "Enter license key below:";
            // 
            // register_menu
            // 
            this.register_menu.MenuItems.Add(this.menuItem_register);
            this.register_menu.MenuItems.Add(this.menuItem_cancel);
            // 
            // menuItem_register
            // 
            this.menuItem_register.Text = "Register";
            this.menuItem_register.Click += new System.EventHandler(this.menuItem_register_Click);
            // 
            // menuItem_cancel
            // 
            this.menuItem_cancel.Text = "Cancel";
            this.menuItem_cancel.Click += new System.EventHandler(this.menuItem_cancel_Click);
            // 
            // Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_regkey);
            this.Controls.Add(this.label1);
            this.Menu = this.register_menu;
            this.Name = "Register";
            this.Text = "Register";
            this.Load += new System.EventHandler(this.Register_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox text_regkey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MainMenu register_menu;
        private System.Windows.Forms.MenuItem menuItem_register;

        private System.Windows.Forms.MenuItem menuItem_cancel;
    }
}
