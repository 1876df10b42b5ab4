/*
 * Dialog for entering a new customer or editing an existing one, together with the Customer data
 * class and its grid writer. The constructor used picks the mode: blank, prefilled with an email
 * and country, or loaded from an existing Customer. On OK, edit mode writes the text boxes back
 * into that same Customer object, so the caller's list sees the change. The other modes leave a
 * new Customer in the customer field, and OKpressed tells the two exits apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace pmsDataGridView {
	public class CustomerEditForm : Form
	{
        /// <summary>
        /// Row the edited customer came from, kept for the caller; -1 outside edit mode.
        /// </summary>
        public int selected_row_index = -1;
		public bool OKpressed;

		public Customer customer;

		/// <summary>
		/// Set only by the editing constructor; decides whether OK updates customer or creates a
		/// new one.
		/// </summary>
		public bool EditMode;

		private IContainer components;

		private TextBox CustomerCommentTextBox;

		private Label label14;

		private Label label12;

		private TextBox CountryTextBox;

		private Label label10;

		private TextBox UserNameTextBox;

		private Label label4;

		private RichTextBox AddressTextBox;

		private Button Cancel;

		private Button OK;

		private Label label2;

		private TextBox EmailTextBox;

		private Label Label1;

		private TextBox NameTextBox;
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.CustomerCommentTextBox = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.CountryTextBox = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.UserNameTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.AddressTextBox = new System.Windows.Forms.RichTextBox();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.EmailTextBox = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			base.SuspendLayout();
			this.CustomerCommentTextBox.Location = new System.Drawing.Point(12, 177);
			this.CustomerCommentTextBox.Multiline = true;
			this.CustomerCommentTextBox.Name = "CustomerCommentTextBox";
			this.CustomerCommentTextBox.Size = new System.Drawing.Size(360, 62);
			this.CustomerCommentTextBox.TabIndex = 40;
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(9, 161);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(141, 13);
			this.label14.TabIndex = 54;
			this.label14.Text = "Customer Comment (internal)";
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(207, 109);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(43, 13);
			this.label12.TabIndex = 52;
			this.label12.Text = "Country";
			this.CountryTextBox.Location = new System.Drawing.Point(205, 125);
			this.CountryTextBox.Name = "CountryTextBox";
			this.CountryTextBox.Size = new System.Drawing.Size(167, 20);
			this.CountryTextBox.TabIndex = 33;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(9, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(58, 13);
			this.label10.TabIndex = 51;
			this.label10.Text = "User name";
			this.UserNameTextBox.Location = new System.Drawing.Point(12, 73);
			this.UserNameTextBox.Name = "UserNameTextBox";
			this.UserNameTextBox.Size = new System.Drawing.Size(167, 20);
			this.UserNameTextBox.TabIndex = 31;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(202, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 43;
			this.label4.Text = "Address ";
			this.AddressTextBox.Location = new System.Drawing.Point(205, 27);
			this.AddressTextBox.Name = "AddressTextBox";
			this.AddressTextBox.Size = new System.Drawing.Size(167, 66);
			this.AddressTextBox.TabIndex = 55;
			this.AddressTextBox.Text = "";
			this.Cancel.Location = new System.Drawing.Point(297, 261);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 41;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			this.OK.Location = new System.Drawing.Point(205, 261);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 39;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 109);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 42;
			this.label2.Text = "Email";
			this.EmailTextBox.Location = new System.Drawing.Point(12, 125);
			this.EmailTextBox.Name = "EmailTextBox";
			this.EmailTextBox.Size = new System.Drawing.Size(167, 20);
			this.EmailTextBox.TabIndex = 32;
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(9, 11);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(70, 13);
			this.Label1.TabIndex = 49;
			this.Label1.Text = "Buyer's name";
			this.NameTextBox.Location = new System.Drawing.Point(12, 27);
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.Size = new System.Drawing.Size(169, 20);
			this.NameTextBox.TabIndex = 30;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(388, 295);
			base.Controls.Add(this.CustomerCommentTextBox);
			base.Controls.Add(this.label14);
			base.Controls.Add(this.label12);
			base.Controls.Add(this.CountryTextBox);
			base.Controls.Add(this.label10);
			base.Controls.Add(this.UserNameTextBox);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.AddressTextBox);
			base.Controls.Add(this.Cancel);
			base.Controls.Add(this.OK);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.EmailTextBox);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.NameTextBox);
			base.Name = "CustomerEditForm";
			this.Text = "CustomerEditForm";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		public CustomerEditForm()
		{
			this.InitializeComponent();
		}

        public CustomerEditForm(string email) : this()
        {
            this.CountryTextBox.Text = "New Zealand";
            this.EmailTextBox.Text = email;
        }
		public CustomerEditForm(Customer c, int selected_row_index) : this()
		{
			this.EditMode = true;
			this.NameTextBox.Text = c.Name;
			this.EmailTextBox.Text = c.Email;
			this.UserNameTextBox.Text = c.UserName;
			this.AddressTextBox.Text = c.Address;
			this.CountryTextBox.Text = c.Country;
			this.CustomerCommentTextBox.Text = c.Comment;
			this.customer = c;
            this.selected_row_index = selected_row_index;
		}
		private void Cancel_Click(object sender, EventArgs e)
		{
			// Hides the form without setting OKpressed, so customer is unchanged and, outside edit
			// mode, stays null.
			base.Hide();
		}
		private void OK_Click(object sender, EventArgs e)
		{
			this.OKpressed = true;
			if (this.EditMode)
			{
				this.customer.Name = this.NameTextBox.Text;
				this.customer.UserName = this.UserNameTextBox.Text;
				this.customer.Email = this.EmailTextBox.Text;
				this.customer.Address = this.AddressTextBox.Text;
				this.customer.Country = this.CountryTextBox.Text;
				this.customer.Comment = this.CustomerCommentTextBox.Text;
			}
			else
			{
				// New customers keep Index -1 and Frequency 1 from the field initializers.
				this.customer = new Customer(this.NameTextBox.Text, this.UserNameTextBox.Text, this.EmailTextBox.Text, this.AddressTextBox.Text, this.CountryTextBox.Text, this.CustomerCommentTextBox.Text);
			}
			base.Close();
		}
	}

    public class Customer
    {
        public string Name;
        public string UserName;
        public string Email;
        public string Address;
        public string Comment;
        public string Country = "New Zealand";
        public int Frequency = 1;
        public int Index = -1;
        public Customer()
        {
        }

        public Customer(string name, string username, string email, string address, string country, string comment)
        {

            this.Comment = comment;
            this.Name = name;
            this.UserName = username;
            this.Email = email;
            this.Address = address;
            this.Country = country;
        }

        ~Customer()
        {
        }

        /// <summary>
        /// Appends a row when i equals the row count, so rows can be filled in order from 0; any
        /// other i must refer to an existing row.
        /// </summary>
        public void fill_to_row_i(DataGridView CustomerGrid, int i)
        {
            if (i == CustomerGrid.Rows.Count)
            {
                CustomerGrid.Rows.Add();
            }
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.NAME].Value = Name;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.USERNAME].Value = UserName;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.EMAIL].Value = Email;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.ADDRESS].Value = Address;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.FREQUENCY].Value = Frequency;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.COUNTRY].Value = Country;
            CustomerGrid.Rows[i].Cells[(int)CustomerColumnType.INDEX].Value = Index;
        }
        /// <summary>
        /// Values are cell positions 0 to 6, so the grid's columns must follow this order, with
        /// Frequency before Address.
        /// </summary>
        public enum CustomerColumnType
        {
            NAME,
            USERNAME,
            EMAIL,
            FREQUENCY,
            ADDRESS,
            COUNTRY,
            INDEX,
        }
    }
}
