namespace DelayedSMSSender
{
    partial class MainForm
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
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.deltaChoice = new System.Windows.Forms.ComboBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.smsmessage = new System.Windows.Forms.TextBox();
            this.recipient = new System.Windows.Forms.TextBox();
            this.menuItem_options = new System.Windows.Forms.MenuItem();
            this.menuItem_register = new System.Windows.Forms.MenuItem();
            this.menuItem_sep = new System.Windows.Forms.MenuItem();
            this.menuItem_Pending = new System.Windows.Forms.MenuItem();
            this.menuItem_quit = new System.Windows.Forms.MenuItem();
            this.menuItem_Send = new System.Windows.Forms.MenuItem();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 16);
            this.label3.Text = "Message:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 16);
            this.label2.Text = "Delay";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 16);
            this.label1.Text = "Recipient:";
            // 
            // deltaChoice
            // 
            this.deltaChoice.Items.Add("5 minutes");
            this.deltaChoice.Items.Add("10 minutes");
            this.deltaChoice.Items.Add("15 minutes");
            this.deltaChoice.Items.Add("30 minutes");
            this.deltaChoice.Items.Add("1 hour");
            this.deltaChoice.Items.Add("2 hours");
            this.deltaChoice.Items.Add("5 hours");
            this.deltaChoice.Items.Add("10 hours");
            this.deltaChoice.Items.Add("24 hours");
            this.deltaChoice.Items.Add("custom");
            this.deltaChoice.Location = new System.Drawing.Point(2, 64);
            this.deltaChoice.Name = "deltaChoice";
            this.deltaChoice.Size = new System.Drawing.Size(121, 16);
            this.deltaChoice.TabIndex = 6;
            this.deltaChoice.SelectedIndexChanged += new System.EventHandler(this.deltaChoice_SelectedIndexChanged);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "MMM-d hh:mm tt";
            this.dateTimePicker.Enabled = false;
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(3, 86);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(121, 23);
            this.dateTimePicker.TabIndex = 8;
            // 
            // smsmessage
            // 
            this.smsmessage.Location = new System.Drawing.Point(3, 131);
            this.smsmessage.Multiline = true;
            this.smsmessage.Name = "smsmessage";
            this.smsmessage.Size = new System.Drawing.Size(121, 44);
            this.smsmessage.TabIndex = 10;
            // 
            // recipient
            // 
            this.recipient.Location = new System.Drawing.Point(3, 24);
            this.recipient.Name = "recipient";
            this.recipient.ReadOnly = true;
            this.recipient.Size = new System.Drawing.Size(122, 22);
            this.recipient.TabIndex = 4;
            this.recipient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recipient_KeyPress);
            // 
            // menuItem_options
            // 
            this.menuItem_options.MenuItems.Add(this.menuItem_register);
            this.menuItem_options.MenuItems.Add(this.menuItem_sep);
            this.menuItem_options.MenuItems.Add(this.menuItem_Pending);
            this.menuItem_options.MenuItems.Add(this.menuItem_quit);
            this.menuItem_options.Text = "Options";
            // 
            // menuItem_register
            // 
            this.menuItem_register.Text = "Register";
            this.menuItem_register.Click += new System.EventHandler(this.menuItem_register_Click);
            // 
            // menuItem_sep
            // 
            this.menuItem_sep.Text = "-";
            // 
            // menuItem_Pending
            // 
            this.menuItem_Pending.Text = "Pending";
            this.menuItem_Pending.Click += new System.EventHandler(this.menuItem_Pending_Click);
            // 
            // menuItem_quit
            // 
            this.menuItem_quit.Text = "Done";
            this.menuItem_quit.Click += new System.EventHandler(this.menuItem_quit_Click);
            // 
            // menuItem_Send
            // 
            this.menuItem_Send.Text = "Send";
            this.menuItem_Send.Click += new System.EventHandler(this.menuItem_Send_Click);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItem_Send);
            this.mainMenu.MenuItems.Add(this.menuItem_options);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.deltaChoice);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.smsmessage);
            this.Controls.Add(this.recipient);
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.Text = "Delayed SMS Sender 2";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox deltaChoice;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.TextBox smsmessage;
        private System.Windows.Forms.TextBox recipient;
        private System.Windows.Forms.MenuItem menuItem_options;
        private System.Windows.Forms.MenuItem menuItem_register;
        private System.Windows.Forms.MenuItem menuItem_sep;
        private System.Windows.Forms.MenuItem menuItem_Pending;
        private System.Windows.Forms.MenuItem menuItem_quit;
        private System.Windows.Forms.MenuItem menuItem_Send;
        private System.Windows.Forms.MainMenu mainMenu;
    }
}
