namespace DelayedSMSSender
{
    partial class Pending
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem_Done = new System.Windows.Forms.MenuItem();
            this.menuItem_Delete = new System.Windows.Forms.MenuItem();
            this.list_pending = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem_Done);
            this.mainMenu1.MenuItems.Add(this.menuItem_Delete);
            // 
            // menuItem_Done
            // 
            this.menuItem_Done.Text = "Done";
            this.menuItem_Done.Click += new System.EventHandler(this.menuItem_Done_Click);
            // 
            // menuItem_Delete
            // 
            this.menuItem_Delete.Text = "Delete";
            this.menuItem_Delete.Click += new System.EventHandler(this.menuItem_Delete_Click);
            // 
            // list_pending
            // 
            this.list_pending.Columns.Add(this.columnHeader1);
            this.list_pending.Columns.Add(this.columnHeader2);
            this.list_pending.Columns.Add(this.columnHeader3);
            this.list_pending.Font = new System.Drawing.Font("Segoe Condensed", 8F, System.Drawing.FontStyle.Regular);
            this.list_pending.FullRowSelect = true;
            this.list_pending.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem();
            listViewItem1.Text = "asda";
            listViewItem1.SubItems.Add("12");
            listViewItem1.SubItems.Add("131231");
            this.list_pending.Items.Add(listViewItem1);
            this.list_pending.Location = new System.Drawing.Point(0, 0);
            this.list_pending.Name = "list_pending";
            this.list_pending.Size = new System.Drawing.Size(176, 180);
            this.list_pending.TabIndex = 0;
            this.list_pending.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ColumnHeader";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ColumnHeader";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ColumnHeader";
            this.columnHeader3.Width = 200;
            // 
            // Pending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.list_pending);
            this.Menu = this.mainMenu1;
            this.Name = "Pending";
            this.Text = "Pending SMSs";
            this.Activated += new System.EventHandler(this.Pending_Activated);
            this.ResumeLayout(false);
        }

        #endregion


        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem_Done;
        private System.Windows.Forms.MenuItem menuItem_Delete;
        private System.Windows.Forms.ListView list_pending;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
