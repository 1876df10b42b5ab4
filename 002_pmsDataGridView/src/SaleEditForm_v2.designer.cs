using System.Drawing;
using System.Windows.Forms;

namespace pmsDataGridView
{
    partial class SaleEditForm_v2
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
            this.SaleItemGrid = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.EmailTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.DiscountTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ShippingPayableTexBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.PromotionCostTexBox = new System.Windows.Forms.TextBox();
            this.ShippingCostTestBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SaleCommentTextBox = new System.Windows.Forms.TextBox();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.SaleInfoTtextBox11 = new System.Windows.Forms.RichTextBox();
            this.SaleInfoTtextBox12 = new System.Windows.Forms.RichTextBox();
            this.AddCustomerButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SaleSourceDropDownBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.SaleItemGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // SaleItemGrid
            // 
            this.SaleItemGrid.AllowUserToAddRows = false;
            this.SaleItemGrid.AllowUserToDeleteRows = false;
            this.SaleItemGrid.AllowUserToResizeRows = false;
            this.SaleItemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SaleItemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item,
            this.Description,
            this.Quantity,
            this.Cost,
            this.Price});
            this.SaleItemGrid.Location = new System.Drawing.Point(15, 158);
            this.SaleItemGrid.Name = "SaleItemGrid";
            this.SaleItemGrid.Size = new System.Drawing.Size(486, 130);
            this.SaleItemGrid.TabIndex = 7;
            // 
            // Item
            // 
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.FillWeight = 130F;
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 130;
            // 
            // Quantity
            // 
            this.Quantity.FillWeight = 80F;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            this.Quantity.Width = 80;
            // 
            // Cost
            // 
            this.Cost.FillWeight = 60F;
            this.Cost.HeaderText = "Cost";
            this.Cost.Name = "Cost";
            this.Cost.Width = 60;
            // 
            // Price
            // 
            this.Price.FillWeight = 60F;
            this.Price.HeaderText = "Price";
            this.Price.Name = "Price";
            this.Price.Width = 60;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(339, 439);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(428, 439);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Cumstomer Email";
            // 
            // EmailTextBox
            // 
            this.EmailTextBox.Location = new System.Drawing.Point(15, 25);
            this.EmailTextBox.Name = "EmailTextBox";
            this.EmailTextBox.Size = new System.Drawing.Size(234, 20);
            this.EmailTextBox.TabIndex = 1;
            this.EmailTextBox.TextChanged += new System.EventHandler(this.EmailTextBox_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 13);
            this.label13.TabIndex = 39;
            this.label13.Text = "Discount (%)";
            // 
            // DiscountTextBox
            // 
            this.DiscountTextBox.Location = new System.Drawing.Point(12, 122);
            this.DiscountTextBox.Name = "DiscountTextBox";
            this.DiscountTextBox.Size = new System.Drawing.Size(106, 20);
            this.DiscountTextBox.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 13);
            this.label9.TabIndex = 33;
            this.label9.Text = "Shipping Payable";
            // 
            // ShippingPayableTexBox
            // 
            this.ShippingPayableTexBox.Location = new System.Drawing.Point(12, 73);
            this.ShippingPayableTexBox.Name = "ShippingPayableTexBox";
            this.ShippingPayableTexBox.Size = new System.Drawing.Size(106, 20);
            this.ShippingPayableTexBox.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(146, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Promotion Cost";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(146, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Shipping Cost";
            // 
            // PromotionCostTexBox
            // 
            this.PromotionCostTexBox.Location = new System.Drawing.Point(149, 122);
            this.PromotionCostTexBox.Name = "PromotionCostTexBox";
            this.PromotionCostTexBox.Size = new System.Drawing.Size(100, 20);
            this.PromotionCostTexBox.TabIndex = 4;
            // 
            // ShippingCostTestBox
            // 
            this.ShippingCostTestBox.Location = new System.Drawing.Point(149, 72);
            this.ShippingCostTestBox.Name = "ShippingCostTestBox";
            this.ShippingCostTestBox.Size = new System.Drawing.Size(100, 20);
            this.ShippingCostTestBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "Sale Comment";
            // 
            // SaleCommentTextBox
            // 
            this.SaleCommentTextBox.Location = new System.Drawing.Point(271, 73);
            this.SaleCommentTextBox.Multiline = true;
            this.SaleCommentTextBox.Name = "SaleCommentTextBox";
            this.SaleCommentTextBox.Size = new System.Drawing.Size(230, 69);
            this.SaleCommentTextBox.TabIndex = 6;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(241, 439);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(75, 23);
            this.RefreshButton.TabIndex = 41;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // SaleInfoTtextBox11
            // 
            this.SaleInfoTtextBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.SaleInfoTtextBox11.BackColor = System.Drawing.SystemColors.MenuText;
            this.SaleInfoTtextBox11.ForeColor = System.Drawing.SystemColors.Info;
            this.SaleInfoTtextBox11.Location = new System.Drawing.Point(15, 294);
            this.SaleInfoTtextBox11.Name = "SaleInfoTtextBox11";
            this.SaleInfoTtextBox11.Size = new System.Drawing.Size(301, 139);
            this.SaleInfoTtextBox11.TabIndex = 43;
            this.SaleInfoTtextBox11.Text = "";
            // 
            // SaleInfoTtextBox12
            // 
            this.SaleInfoTtextBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.SaleInfoTtextBox12.BackColor = System.Drawing.SystemColors.MenuText;
            this.SaleInfoTtextBox12.ForeColor = System.Drawing.SystemColors.Info;
            this.SaleInfoTtextBox12.Location = new System.Drawing.Point(322, 294);
            this.SaleInfoTtextBox12.Name = "SaleInfoTtextBox12";
            this.SaleInfoTtextBox12.Size = new System.Drawing.Size(181, 139);
            this.SaleInfoTtextBox12.TabIndex = 43;
            this.SaleInfoTtextBox12.Text = "";
            // 
            // AddCustomerButton
            // 
            this.AddCustomerButton.Location = new System.Drawing.Point(271, 23);
            this.AddCustomerButton.Name = "AddCustomerButton";
            this.AddCustomerButton.Size = new System.Drawing.Size(85, 23);
            this.AddCustomerButton.TabIndex = 44;
            this.AddCustomerButton.Text = "Add Customer";
            this.AddCustomerButton.UseVisualStyleBackColor = true;
            this.AddCustomerButton.Click += new System.EventHandler(this.AddCustomerButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(378, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Sale source";
            // 
            // SaleSourceDropDownBox
            // 
            this.SaleSourceDropDownBox.FormattingEnabled = true;
            this.SaleSourceDropDownBox.Items.AddRange(new object[] {
            "Unkown",
            "Trade me",
            "Website",
            "Phone, email etc"});
            this.SaleSourceDropDownBox.Location = new System.Drawing.Point(381, 24);
            this.SaleSourceDropDownBox.Name = "SaleSourceDropDownBox";
            this.SaleSourceDropDownBox.Size = new System.Drawing.Size(120, 21);
            this.SaleSourceDropDownBox.TabIndex = 46;
            this.SaleSourceDropDownBox.SelectedIndexChanged += new System.EventHandler(this.SaleSourceDropDownBox_SelectedIndexChanged);
            // 
            // SaleEditForm_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 474);
            this.Controls.Add(this.SaleSourceDropDownBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AddCustomerButton);
            this.Controls.Add(this.SaleInfoTtextBox12);
            this.Controls.Add(this.SaleInfoTtextBox11);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.DiscountTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ShippingPayableTexBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.PromotionCostTexBox);
            this.Controls.Add(this.ShippingCostTestBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SaleCommentTextBox);
            this.Controls.Add(this.EmailTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SaleItemGrid);
            this.Name = "SaleEditForm_v2";
            this.Text = "SaleEditForm_v2";
            ((System.ComponentModel.ISupportInitialize)(this.SaleItemGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private DataGridView SaleItemGrid;
        private DataGridViewTextBoxColumn Item;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn Cost;
        private DataGridViewTextBoxColumn Price;
        private Button OkButton;
        private Button CancelButton;
        private Label label1;
        private TextBox EmailTextBox;
        private Label label13;
        private TextBox DiscountTextBox;
        private Label label9;
        private TextBox ShippingPayableTexBox;
        private Label label8;
        private Label label7;
        private TextBox PromotionCostTexBox;
        private TextBox ShippingCostTestBox;
        private Label label3;
        private TextBox SaleCommentTextBox;
        private Button RefreshButton;
        private RichTextBox SaleInfoTtextBox11;
        private RichTextBox SaleInfoTtextBox12;
        private Button AddCustomerButton;
        private Label label2;
        private ComboBox SaleSourceDropDownBox;
    }
}
