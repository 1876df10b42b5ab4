/*
 * Dialog for entering a new sale or editing an existing one. It shows the ordered items in a grid,
 * lets the user set shipping, promotion cost, discount, comment and sale source, and finds the
 * customer by email. The new-sale constructor fills default costs by business type, while the edit
 * constructor loads them from a SaleRecord. The text boxes and grid hold the working values:
 * refresh_info copies grid prices and costs back into the items, and update_TotalPayable re-parses
 * every cost box before computing totals. OK builds or updates the SaleRecord in sale, first
 * creating a placeholder customer if none was matched.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace pmsDataGridView
{
    public partial class SaleEditForm_v2 : Form
    {
        /// <summary>
        /// Values are used as grid column indexes, so their order (0 to 4) must match the
        /// designer's column order: Item, Description, Quantity, Cost, Price.
        /// </summary>
        public enum OrderItemsColumnType
        {
            ITEM,
            DESCRIPTION,
            QUANTITY,
            COST,
            PRICE
        }

        /// <summary>
        /// Set by the edit constructor, or created by OkButton_Click when the form is in new-sale
        /// mode.
        /// </summary>
        public SaleRecord sale;

        /// <summary>
        /// Null until an email match, the add-customer dialog or add_an_unknown_customer sets it;
        /// several handlers branch on that null.
        /// </summary>
        public Customer customer;

        public ProductList ordered_bearings;

        public CustomerList customerlist;

        public double ShippingCost;

        public double PromotionCost;

        /// <summary>
        /// Whole-number percentage, parsed with Convert.ToInt32, so text such as "10.5" in the
        /// discount box throws.
        /// </summary>
        public int Discount;

        public double Discount_amount;

        public double ShippingPayable;

        public double TotalPayable;

        /// <summary>
        /// Set true on an email match and never reset to false in this class.
        /// </summary>
        public bool knowncustomer = false;

        public bool OKpressed = false;

        public bool EditMode;

        public bool Customer_added = false;

        /// <summary>
        /// Position in customerlist, stored on the sale as CustomerIndex; -1 until a customer is
        /// chosen.
        /// </summary>
        public int customer_index = -1;

        /// <summary>
        /// Email of the customer added through the dialog; the email handler skips list entries
        /// with this email.
        /// </summary>
        public string added_customer_email = "";

        public int selected_row_index = -1;

        public SaleEditForm_v2()
        {
            InitializeComponent();
            SaleInfoTtextBox11.BackColor = Color.Black;
            SaleInfoTtextBox12.BackColor = Color.Black;
            // Setting SelectedIndex raises SaleSourceDropDownBox_SelectedIndexChanged, which only
            // acts for the Website source.
            SaleSourceDropDownBox.SelectedIndex = (int)SaleRecord.SaleSourceType.TRADEME;
        }

        public SaleEditForm_v2(ProductList OrderedBearings, CustomerList customerlist)
            : this()
        {
            this.customerlist = customerlist;
            ordered_bearings = OrderedBearings;
            fill_grid();
            if (InitConfig.Business == InitConfig.BusinessType.BEARING)
            {
                ShippingCost = 1.1;
                PromotionCost = 0.5;
                ShippingPayable = 3.5;
                Discount = 0;
            }
            if (InitConfig.Business == InitConfig.BusinessType.ELECTRONICS)
            {
                double trademe_percent = 0.075;
                ShippingCost = 3.5;
                ShippingPayable = 4.5;
                Discount = 0;
                // Promotion cost is 7.5% of the item total with a floor of 0.5: items worth 20.00
                // give 1.50, items worth 4.00 give 0.30, raised to 0.50.
                PromotionCost = productsPayable() * trademe_percent;
                if (PromotionCost < 0.5)
                {
                    PromotionCost = 0.5;
                }
            }
            ShippingCostTestBox.Text = ShippingCost.ToString("0.00");
            PromotionCostTexBox.Text = PromotionCost.ToString("0.00");
            ShippingPayableTexBox.Text = ShippingPayable.ToString("0.00");
            DiscountTextBox.Text = Discount.ToString();
            // Reads the boxes just written, so the fields end up holding the two-decimal values
            // shown.
            update_TotalPayable();
            if (InitConfig.Business == InitConfig.BusinessType.ELECTRONICS)
            {
                update_trademe_cost();
            }
        }

        public void update_trademe_cost()
        {
            double trademe_percent = 0.075;
            PromotionCost = productsPayable() * trademe_percent;
            if (PromotionCost < 0.5)
            {
                PromotionCost = 0.5;
            }
            PromotionCostTexBox.Text = PromotionCost.ToString("0.00");
        }

        public SaleEditForm_v2(SaleRecord s, int selected_row_index, CustomerList customerlist)
            : this()
        {
            this.customerlist = customerlist;
            this.selected_row_index = selected_row_index;
            sale = s;
            // Set before the cost boxes are filled, since choosing Website clears them.
            SaleSourceDropDownBox.SelectedIndex = (int)s.Source;
            ordered_bearings = s.BearingOrder;
            // The list is indexed by the sale's stored CustomerIndex, which must still be a valid
            // position in customerlist.
            customer = customerlist[s.CustomerIndex];
            customer_index = s.CustomerIndex;
            fill_grid();
            TotalPayable = s.Payable;
            ShippingCost = s.ShippingCost;
            ShippingPayable = s.ShippingPayable;
            PromotionCost = s.PromotionCost;
            Discount = s.Discount;
            Discount_amount = s.Discount_amount;
            ShippingCostTestBox.Text = ShippingCost.ToString("0.00");
            ShippingPayableTexBox.Text = ShippingPayable.ToString("0.00");
            PromotionCostTexBox.Text = PromotionCost.ToString("0.00");
            DiscountTextBox.Text = Discount.ToString();
            SaleCommentTextBox.Text = s.Comment;
            // Must come after the cost boxes and grid are filled: this fires
            // EmailTextBox_TextChanged, which can call refresh_info, and that parses those boxes
            // and recomputes TotalPayable.
            EmailTextBox.Text = customerlist[s.CustomerIndex].Email;
            EditMode = true;
        }


        /// <summary>
        /// Appends one row per item and fills row i from item i. This assumes the grid starts
        /// empty; AllowUserToAddRows is false, so there is no placeholder row to shift the indexes.
        /// </summary>
        public void fill_grid()
        {
            for (int i = 0; i < ordered_bearings.Count; i++)
            {
                SaleItemGrid.Rows.Add();
                fill_a_item_to_row_i(ordered_bearings[i], i);

            }

        }

        /// <summary>
        /// Convert throws FormatException on empty or non-numeric box text. Shipping cost and
        /// promotion cost are parsed but do not enter the total. Example: items 100.00, discount
        /// 10, shipping payable 3.50 gives Discount_amount 10.00 and TotalPayable 93.50.
        /// </summary>
        public void update_TotalPayable()
        {
            ShippingPayable = Convert.ToDouble(ShippingPayableTexBox.Text);
            ShippingCost = Convert.ToDouble(ShippingCostTestBox.Text);
            PromotionCost = Convert.ToDouble(PromotionCostTexBox.Text);
            Discount = Convert.ToInt32(DiscountTextBox.Text);

            TotalPayable = 0;

            TotalPayable = productsPayable();
            Discount_amount = TotalPayable * Discount * 0.01;
            TotalPayable = TotalPayable - Discount_amount;

            TotalPayable = TotalPayable + ShippingPayable;



        }

        /// <summary>
        /// Sum of price times quantity over all items; an empty list gives 0.
        /// </summary>
        public double productsPayable()
        {
            double payable = 0;
            for (int i = 0; i < ordered_bearings.Count; i++)
            {
                payable = payable + ordered_bearings[i].Price * ordered_bearings[i].quantity;
            }
            return payable;
        }

        private void fill_a_item_to_row_i(Bearing b, int i)
        {
            SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.ITEM].Value = b.name;
            SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.DESCRIPTION].Value = b.Desription;
            SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.QUANTITY].Value = b.quantity.ToString();
            SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.COST].Value = b.prime_cost.ToString("0.00");
            SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.PRICE].Value = b.Price.ToString("0.00");

        }
        /// <summary>
        /// Hides instead of closing, so OKpressed stays false and this button does not raise
        /// FormClosed.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Runs on every text change. The first entry whose email matches case-insensitively wins,
        /// and customer_index comes from that entry's Index field rather than the loop position.
        /// With no match, the previous customer is kept.
        /// </summary>
        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < customerlist.Count; i++)
            {
                // Skipping the just-added customer's email stops the TextChanged raised in
                // AddCustomerForm_FormClosed from switching to an earlier entry with the same
                // email.
                if (String.Compare(customerlist[i].Email, EmailTextBox.Text, ignoreCase: true) == 0 && String.Compare(customerlist[i].Email, added_customer_email, ignoreCase: true) != 0)
                {
                    knowncustomer = true;
                    customer = customerlist[i];
                    customer_index = customerlist[i].Index;
                    refresh_info();
                    return;
                }
            }

        }


        /// <summary>
        /// Pulls edited grid values into the items, recomputes totals, then writes a tab-separated
        /// summary and the customer details into the two read-only info boxes.
        /// </summary>
        public void refresh_info()
        {


            StringBuilder trade_detail = new StringBuilder();
            int i;
            double newPrice;
            bool succ;
            double newCost;

            //check if there is edited value to add
            for (i = 0; i < ordered_bearings.Count; i++)
            {
                succ = double.TryParse(SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.PRICE].Value.ToString(), out newPrice);
                // A cell that does not parse leaves the item's previous value in place.
                if (succ)
                {
                    ordered_bearings[i].Price = newPrice;
                }
                succ = double.TryParse(SaleItemGrid.Rows[i].Cells[(int)OrderItemsColumnType.COST].Value.ToString(), out newCost);
                if (succ)
                {
                    ordered_bearings[i].prime_cost = newCost;
                }
            }

            update_TotalPayable();

            trade_detail.Append("Sale detail:" + Environment.NewLine + "Item\tQuantity\tEach\tSubtotal\n");
            int j;
            double subtotal;
            for (j = 0; j < ordered_bearings.Count; j++)
            {
                // Example: quantity 3 at 2.50 gives subtotal 7.50, shown as "$7.50".
                subtotal = ordered_bearings[j].quantity * ordered_bearings[j].Price;
                trade_detail.Append(ordered_bearings[j].name + "\t " + ordered_bearings[j].quantity + "\t" + ordered_bearings[j].Price.ToString("$0.00") + "\t" + subtotal.ToString("$0.00") + "\n");

            }
            trade_detail.Append("shipping" + "\t\t\t" + ShippingPayable.ToString("$0.00") + "\n");
            if (Discount != 0)
            {
                // The "-$0.00" format puts a minus sign before the amount, so a 10.00 discount
                // shows as "-$10.00".
                trade_detail.Append("discount" + "\t\t" + Discount + "%\t" + Discount_amount.ToString("-$0.00") + "\n");
            }

            trade_detail.Append("\nTotal\t" + ordered_bearings.TotalNumberOfBearings.ToString() + "\t\t" + TotalPayable.ToString("$0.00") + "\n\n");



            SaleInfoTtextBox11.Text = trade_detail.ToString();

            // With no customer, the customer box keeps its previous text.
            if (customer != null)
            {
                SaleInfoTtextBox12.Text = "Customer detail:" + Environment.NewLine + customer.Name + Environment.NewLine + customer.UserName + Environment.NewLine + customer.Address + Environment.NewLine + customer.Country + Environment.NewLine + customer.Comment + Environment.NewLine;
            }

        }

        /// <summary>
        /// A placeholder customer is created first, so the customer panel has data. It is appended
        /// to customerlist at once and stays there even if the form is later cancelled.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                add_an_unknown_customer();
            }
            refresh_info();
        }

        /// <summary>
        /// Order matters: added_customer_email must be set before EmailTextBox.Text, because
        /// changing the text fires the email handler, which then skips this customer.
        /// </summary>
        private void AddCustomerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CustomerEditForm form = (CustomerEditForm)sender;
            if (form.OKpressed == true)
            {
                added_customer_email = form.customer.Email;
                customerlist.add(form.customer);
                // Index is set to the entry's own list position, matching what
                // add_an_unknown_customer does.
                customerlist[customerlist.Count - 1].Index = (customerlist.Count - 1);
                customer_index = customerlist.Count - 1;
                customer = customerlist[customer_index];
                EmailTextBox.Text = customer.Email;
                refresh_info();
            }
        }

        public void add_an_unknown_customer()
        {
            customer = new Customer("unknown", "unknown", EmailTextBox.Text, "unknown", "New Zealand", "unknown");
            // Count is read before add, so Index equals the position the customer will occupy
            // after appending.
            customer.Index = customerlist.Count;
            customer_index = customerlist.Count;
            customerlist.add(customer);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                add_an_unknown_customer();
            }

            // Brings grid edits and box values into the fields before they are copied onto the
            // sale.
            refresh_info();

            OKpressed = true;

            if (EditMode == true)
            {
                sale.ShippingPayable = ShippingPayable;
                sale.ShippingCost = ShippingCost;
                sale.PromotionCost = PromotionCost;
                sale.Discount = Discount;
                sale.Discount_amount = Discount_amount;
                sale.CustomerIndex = customer_index;
                sale.Comment = SaleCommentTextBox.Text;

                // Called after the fields are copied, so they see the new shipping, promotion and
                // discount values.
                sale.updatePayable();
                sale.updateRevenue();

                sale.Source = (SaleRecord.SaleSourceType)SaleSourceDropDownBox.SelectedIndex;
            }
            else
            {
                sale = new SaleRecord(ShippingPayable, ShippingCost, PromotionCost, ordered_bearings, customer_index, Discount, SaleCommentTextBox.Text);
                sale.Source = (SaleRecord.SaleSourceType)SaleSourceDropDownBox.SelectedIndex;
            }
            // Electronics sales from the website are marked paid at once.
            if (InitConfig.Business == InitConfig.BusinessType.ELECTRONICS && SaleSourceDropDownBox.SelectedIndex == (int)SaleRecord.SaleSourceType.WEBSITE)
                sale.Paid = true;

            Close();

        }

        private void AddCustomerButton_Click(object sender, EventArgs e)
        {
            if (customer == null)
            {
                // The dialog is modeless, and its result is handled when it closes; the button
                // does nothing once a customer is set.
                CustomerEditForm f = new CustomerEditForm(EmailTextBox.Text);
                f.Show();
                f.FormClosed += new FormClosedEventHandler(AddCustomerForm_FormClosed);
            }
        }

        private void SaleSourceDropDownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing Website clears promotion cost for any business, and shipping payable only
            // for electronics. Only the boxes change; the fields follow on the next
            // update_TotalPayable. Switching to another source does not restore the old values.
            if (SaleSourceDropDownBox.SelectedIndex == (int)SaleRecord.SaleSourceType.WEBSITE)
            {
                if (InitConfig.Business == InitConfig.BusinessType.ELECTRONICS)
                    ShippingPayableTexBox.Text = "0";
                PromotionCostTexBox.Text = "0";
            }
        }
    }
}
