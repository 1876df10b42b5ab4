/*
 * Dialog that builds one manual AccountRecord from its date, category, type, payee, amount and
 * note fields and appends it to the AccountLogList passed in. It sets OKpressed so the caller
 * knows a record was added. Category edits also go straight into that list's Categorylist, kept in
 * step with the combo box so that a combo position equals a c_idx. Picking certain categories
 * prefills the payee, and for one of them the amount.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pmsDataGridView
{
	public class AddTransactionForm : Form
	{
		/// <summary>
		/// Caller's list, held by reference; new records and category changes land in it directly.
		/// </summary>
		public AccountLogList transactionlist;
		public bool OKpressed;

		private IContainer components;

		private DateTimePicker dateTimePicker1;

		private Label label1;

		private Label label2;

		private TextBox AmountTextBox;

		private Label label3;

		private ComboBox CatagoryCombo;

		private Button AddCatagoryButton;

		private Button OkButton;

		private Button CancelButton;

		private Label label4;

		private ComboBox TranscTypeCombo;

		private Label label5;

		private TextBox PayeeTextBox;

		private Label label6;

		private TextBox NoteTextBox;

		private Button RemoveButton;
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
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.AmountTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.CatagoryCombo = new System.Windows.Forms.ComboBox();
			this.AddCatagoryButton = new System.Windows.Forms.Button();
			this.OkButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.TranscTypeCombo = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.PayeeTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.NoteTextBox = new System.Windows.Forms.TextBox();
			this.RemoveButton = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.dateTimePicker1.Location = new System.Drawing.Point(12, 29);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
			this.dateTimePicker1.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 13);
			this.label1.TabIndex = 22;
			this.label1.Text = "Date";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 191);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Amount (NZD)";
			this.AmountTextBox.Location = new System.Drawing.Point(12, 207);
			this.AmountTextBox.Name = "AmountTextBox";
			this.AmountTextBox.Size = new System.Drawing.Size(100, 20);
			this.AmountTextBox.TabIndex = 24;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 25;
			this.label3.Text = "Catagory";
			this.CatagoryCombo.FormattingEnabled = true;
			this.CatagoryCombo.Location = new System.Drawing.Point(12, 85);
			this.CatagoryCombo.Name = "CatagoryCombo";
			this.CatagoryCombo.Size = new System.Drawing.Size(100, 21);
			this.CatagoryCombo.TabIndex = 26;
			this.CatagoryCombo.SelectedIndexChanged += new System.EventHandler(this.CatagoryCombo_SelectedIndexChanged);
			this.AddCatagoryButton.Location = new System.Drawing.Point(126, 83);
			this.AddCatagoryButton.Name = "AddCatagoryButton";
			this.AddCatagoryButton.Size = new System.Drawing.Size(41, 23);
			this.AddCatagoryButton.TabIndex = 27;
			this.AddCatagoryButton.Text = "Add";
			this.AddCatagoryButton.UseVisualStyleBackColor = true;
			this.AddCatagoryButton.Click += new System.EventHandler(this.AddCatagoryButton_Click);
			this.OkButton.Location = new System.Drawing.Point(253, 258);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 28;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			this.CancelButton.Location = new System.Drawing.Point(334, 260);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 29;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 130);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 13);
			this.label4.TabIndex = 30;
			this.label4.Text = "Transaction Type";
			this.TranscTypeCombo.FormattingEnabled = true;
			this.TranscTypeCombo.Items.AddRange(new object[]
			{
				"Pay",
				"Income"
			});
			this.TranscTypeCombo.Location = new System.Drawing.Point(12, 146);
			this.TranscTypeCombo.Name = "TranscTypeCombo";
			this.TranscTypeCombo.Size = new System.Drawing.Size(87, 21);
			this.TranscTypeCombo.TabIndex = 31;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(123, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 32;
			this.label5.Text = "Payee";
			this.PayeeTextBox.Location = new System.Drawing.Point(126, 147);
			this.PayeeTextBox.Name = "PayeeRecipientTextBox";
			this.PayeeTextBox.Size = new System.Drawing.Size(86, 20);
			this.PayeeTextBox.TabIndex = 33;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(236, 13);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(94, 13);
			this.label6.TabIndex = 34;
			this.label6.Text = "Description / Note";
			this.NoteTextBox.Location = new System.Drawing.Point(239, 30);
			this.NoteTextBox.Multiline = true;
			this.NoteTextBox.Name = "NoteTextBox";
			this.NoteTextBox.Size = new System.Drawing.Size(170, 187);
			this.NoteTextBox.TabIndex = 35;
			this.RemoveButton.Location = new System.Drawing.Point(173, 83);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(39, 23);
			this.RemoveButton.TabIndex = 36;
			this.RemoveButton.Text = "Delete";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(421, 293);
			base.Controls.Add(this.RemoveButton);
			base.Controls.Add(this.NoteTextBox);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.PayeeTextBox);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.TranscTypeCombo);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.CancelButton);
			base.Controls.Add(this.OkButton);
			base.Controls.Add(this.AddCatagoryButton);
			base.Controls.Add(this.CatagoryCombo);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.AmountTextBox);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.dateTimePicker1);
			base.Name = "AddTransactionForm";
			this.Text = "AddTransactionForm";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Defaults: today's date, type Pay and amount 0.
		/// </summary>
		public AddTransactionForm()
		{
			this.InitializeComponent();
			this.dateTimePicker1.Value = DateTime.Now;
			this.TranscTypeCombo.SelectedIndex = 0;
			this.AmountTextBox.Text = "0";
		}
		/// <summary>
		/// Copies categories in list order so the combo index and the Categorylist position match.
		/// </summary>
		public AddTransactionForm(AccountLogList transactionlist) : this()
		{
			this.transactionlist = transactionlist;
			for (int i = 0; i < transactionlist.Categorylist.Count; i++)
			{
				this.CatagoryCombo.Items.Add(transactionlist.Categorylist[i]);
			}
		}
		/// <summary>
		/// Appends the typed text to both lists at once, which keeps their positions aligned.
		/// </summary>
		private void AddCatagoryButton_Click(object sender, EventArgs e)
		{
			if (this.CatagoryCombo.Text != null)
			{
				string text = this.CatagoryCombo.Text;
				this.transactionlist.Categorylist.Add(text);
				this.CatagoryCombo.Items.Add(text);
			}
		}
		/// <summary>
		/// Removes the first entry matching the typed text from both lists. Categories after it
		/// move down one position, and the records' c_idx move with them; records in the removed
		/// category get -1.
		/// </summary>
		private void RemoveButton_Click(object sender, EventArgs e)
		{
			if (this.CatagoryCombo.Text != null)
			{
				string text = this.CatagoryCombo.Text;
				int removed = this.transactionlist.Categorylist.IndexOf(text);
				this.transactionlist.Categorylist.Remove(text);
				this.CatagoryCombo.Items.Remove(text);
				// Example: with categories A, B and C, removing B sets removed to 1. Records with
				// c_idx 2 become 1, those with 1 become -1, and those with 0 stay. The loop does
				// not run when the text was not in the list.
				for (int i = 0; removed >= 0 && i < this.transactionlist.Count; i++)
				{
					if (this.transactionlist[i].c_idx > removed)
					{
						this.transactionlist[i].c_idx -= 1;
					}
					else if (this.transactionlist[i].c_idx == removed)
					{
						this.transactionlist[i].c_idx = -1;
					}
				}
			}
		}
		private void OkButton_Click(object sender, EventArgs e)
		{
			double amount;
			// Text that is not a number adds nothing and leaves the form open.
			if (!double.TryParse(this.AmountTextBox.Text, out amount))
			{
				return;
			}
			if (this.AmountTextBox.Text != null)
			{
				this.OKpressed = true;
				string payee = this.PayeeTextBox.Text;
				// -1 when no category is selected.
				int cidx = this.CatagoryCombo.SelectedIndex;
				string note = this.NoteTextBox.Text;
				bool moneyin;
				// Item 0 is Pay, so it records money out; Income records money in.
				if (this.TranscTypeCombo.SelectedIndex == 0)
				{
					moneyin = false;
				}
				else
				{
					moneyin = true;
				}
				AccountRecord a = new AccountRecord(payee, cidx, amount, moneyin, note);
				// The record is dated as picked; its ID keeps the time it was made.
				a.Date = this.dateTimePicker1.Value;
				// add sets the record's Index and its balance.
				this.transactionlist.add(a);
			}
			base.Close();
		}
		private void CancelButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Prefills fields for known category names. Promotion sets both payee and amount (20.00),
		/// three other names set only the payee, and any other selection changes nothing.
		/// </summary>
		private void CatagoryCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			object selected = this.CatagoryCombo.SelectedItem;
			string text = selected != null ? selected.ToString() : null;
			if (text != null)
			{
                if (!(text == "Promotion"))
                {
                    if (!(text == "Local shipping"))
                    {
                        if (!(text == "Inter. shipping"))
                        {
                            if (!(text == "Bearing cost"))
                            {
                                return;
                            }
                            this.PayeeTextBox.Text = "Bearing suplier";
                            return;
                        }
                        this.PayeeTextBox.Text = "Chinapost";
                        return;
                    }
                    else
                    {
                        this.PayeeTextBox.Text = "NZpost";
                    }
                }
                else
                {
                    this.PayeeTextBox.Text = "Trade Me";
                    this.AmountTextBox.Text = "20.00";
                }
			}
		}
	}
}
