/*
 * Holds the stock, customers, sales and account lists, loads each at start and shows each in its
 * own grid. Buttons open the sale, customer and transaction forms without blocking this window.
 * Each form's FormClosed handler acts only when OKpressed is true: it saves the lists that form
 * can change and redraws every grid through fill_grids. A new sale is the one path that also
 * changes stock and the account. Its order quantities come from the stock grid's Order column, and
 * after OK the sale, stock and account are all updated before save_all.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pmsDataGridView
{
    /// <summary>
    /// The main window. It keeps the stock, customers, sales and account, shows each in a grid,
    /// and opens the edit forms, acting on their result when they close with OK.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Each list starts empty and the constructor fills it from its XML file; fill_grids reads
        /// all four, so none may be set to null.
        /// </summary>
        public ProductList stock = new ProductList();

        public CustomerList customers = new CustomerList();

        public SaleLogList sales = new SaleLogList();

        public AccountLogList account = new AccountLogList();

        private DataGridView StockGrid;

        private DataGridView CustomerGrid;

        private DataGridView SaleGrid;

        private DataGridView AccountGrid;

        /// <summary>
        /// Builds every control in code: four grids stacked down the form and four buttons along
        /// the bottom, all through the two helpers below.
        /// </summary>
        private void InitializeComponent()
        {
            // Column 4 of the stock grid is the order, the one cell a user types into.
            this.StockGrid = make_grid("StockGrid", 12, "Item", "Description", "Quantity", "Price", "Order");
            this.StockGrid.ReadOnly = false;
            for (int i = 0; i < 4; i++)
            {
                this.StockGrid.Columns[i].ReadOnly = true;
            }
            // Columns in Customer.CustomerColumnType order.
            this.CustomerGrid = make_grid("CustomerGrid", 182, "Name", "User name", "Email", "Frequency", "Address", "Country", "Index");
            this.SaleGrid = make_grid("SaleGrid", 352, "ID", "Customer", "Payable", "Paid");
            this.AccountGrid = make_grid("AccountGrid", 522, "Date", "Payee", "Description", "Amount", "Balance");
            make_button("NewSaleButton", "New sale", 12, new EventHandler(this.NewSaleButton_Click));
            make_button("EditSaleButton", "Edit sale", 122, new EventHandler(this.EditSaleButton_Click));
            make_button("EditCustomerButton", "Edit customer", 232, new EventHandler(this.EditCustomerButton_Click));
            make_button("AddTransactionButton", "Add transaction", 342, new EventHandler(this.AddTransactionButton_Click));
            base.ClientSize = new Size(784, 732);
            base.Name = "MainForm";
            this.Text = "pmsDataGridView";
        }

        /// <summary>
        /// Grids at tops 12, 182, 352 and 522 are each 160 high, which leaves 10 pixels between
        /// them. Users cannot add or delete rows, so each grid has one row per item, as fill_grids
        /// adds them. The click handlers use a row index as a list index and rely on that.
        /// </summary>
        private DataGridView make_grid(string name, int top, params string[] columns)
        {
            DataGridView grid = new DataGridView();
            grid.Name = name;
            grid.Location = new Point(12, top);
            grid.Size = new Size(760, 160);
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string column in columns)
            {
                // The column name is the header with its spaces taken out, so "User name" becomes
                // "Username".
                grid.Columns.Add(column.Replace(" ", ""), column);
            }
            base.Controls.Add(grid);
            return grid;
        }

        /// <summary>
        /// All buttons sit at y 697 and are 104 wide; lefts of 12, 122, 232 and 342 leave a 6-pixel
        /// gap between them.
        /// </summary>
        private void make_button(string name, string text, int left, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(left, 697);
            button.Size = new Size(104, 23);
            button.Click += click;
            base.Controls.Add(button);
        }

        /// <summary>
        /// Loads every list from its default path under ../../ProgramData/.
        /// </summary>
        public MainForm()
        {
            // The controls must exist before fill_grids writes into them, and customers must be
            // loaded before it, since each sale row looks up its customer's name.
            this.InitializeComponent();
            stock.load();
            customers.load();
            sales.load();
            account.load();
            fill_grids();
        }

        /// <summary>
        /// Each grid is cleared before it is refilled, so calling this again after an edit does not
        /// duplicate rows.
        /// </summary>
        private void fill_grids()
        {
            StockGrid.Rows.Clear();
            for (int i = 0; i < stock.Count; i++)
            {
                // Price is shown with two decimals, so 4.5 shows as "4.50".
                StockGrid.Rows.Add(stock[i].name, stock[i].Desription, stock[i].quantity, stock[i].Price.ToString("0.00"), stock[i].Order);
            }
            CustomerGrid.Rows.Clear();
            customers.fill_grid(CustomerGrid);
            SaleGrid.Rows.Clear();
            for (int i = 0; i < sales.Count; i++)
            {
                // The customer column is looked up by the sale's CustomerIndex on every redraw, so
                // a renamed customer shows its new name here too.
                SaleGrid.Rows.Add(sales[i].ID, customers[sales[i].CustomerIndex].Name, sales[i].Payable.ToString("0.00"), sales[i].Paid);
            }
            AccountGrid.Rows.Clear();
            for (int i = 0; i < account.Count; i++)
            {
                // Money out is shown as a negative amount, so a 30.00 payment shows as "-30.00";
                // Balance is shown as stored.
                double amount = account[i].MoneyIn ? account[i].Amount : -account[i].Amount;
                AccountGrid.Rows.Add(account[i].Date.ToShortDateString(), account[i].Payee, account[i].Description, amount.ToString("0.00"), account[i].Balance.ToString("0.00"));
            }
        }

        private void save_all()
        {
            stock.save();
            customers.save();
            sales.save();
            account.save();
        }

        /// <summary>
        /// The order holds a copy of each stock bearing whose Order cell is a number above 0, with
        /// that number as its quantity.
        /// </summary>
        private void NewSaleButton_Click(object sender, EventArgs e)
        {
            // Every stock row is read, so a bearing whose cell is empty, not a whole number, or
            // negative gets Order 0. For example, "3" gives 3, while "2.5" or "-1" give 0.
            ProductList order = new ProductList();
            for (int i = 0; i < stock.Count; i++)
            {
                int ordered;
                object cell = StockGrid.Rows[i].Cells[4].Value;
                if (cell == null || !int.TryParse(cell.ToString(), out ordered) || ordered < 0)
                {
                    ordered = 0;
                }
                stock[i].Order = ordered;
                if (ordered > 0)
                {
                    // The order entry gets the ordered count as its quantity; stock quantities
                    // only change in NewSaleForm_FormClosed.
                    Bearing b = new Bearing(stock[i]);
                    b.quantity = ordered;
                    order.add(b);
                }
            }
            SaleEditForm_v2 f = new SaleEditForm_v2(order, customers);
            f.FormClosed += new FormClosedEventHandler(NewSaleForm_FormClosed);
            // Show rather than ShowDialog keeps the main window usable; the sale is recorded only
            // when the form closes.
            f.Show();
        }

        private void NewSaleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaleEditForm_v2 f = (SaleEditForm_v2)sender;
            // Closing without OK records nothing and saves nothing, apart from the Order values
            // already read from the grid into stock.
            if (f.OKpressed)
            {
                // add gives the sale its Index, its position in the sales list.
                sales.add(f.sale);
                for (int i = 0; i < stock.Count; i++)
                {
                    // ExecuteOrder runs on every item, ordered or not. MainFormTests expects a
                    // stock of 50 with an order of 3 to end at 47. Order is then cleared, so the
                    // next sale starts from 0.
                    stock[i].ExecuteOrder();
                    stock[i].Order = 0;
                }
                // Paid sales are only booked into the account when both lists have entries; the
                // unpaid index is refreshed either way.
                if (account.Count > 0 && sales.Count > 0)
                {
                    account.check_and_update_from_sale(sales, customers);
                }
                account.refresh_unpaid_index(sales);
                // Saving comes after the stock and account updates, so the files hold the finished
                // state.
                save_all();
                fill_grids();
            }
        }

        private void EditSaleButton_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (SaleGrid.CurrentRow == null) return;
            int i = SaleGrid.CurrentRow.Index;
            // The form gets the sale record itself and its index; SaleEditTests shows edits
            // written into that record on OK.
            SaleEditForm_v2 f = new SaleEditForm_v2(sales[i], i, customers);
            f.FormClosed += new FormClosedEventHandler(EditSaleForm_FormClosed);
            f.Show();
        }

        private void EditSaleForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((SaleEditForm_v2)sender).OKpressed)
            {
                // Only sales and customers are saved here; stock and account files are left as
                // they were.
                sales.save();
                customers.save();
                fill_grids();
            }
        }

        private void EditCustomerButton_Click(object sender, EventArgs e)
        {
            if (CustomerGrid.CurrentRow == null) return;
            int i = CustomerGrid.CurrentRow.Index;
            // The form edits this customer object in place, so saving the list stores the change.
            CustomerEditForm f = new CustomerEditForm(customers[i], i);
            f.FormClosed += new FormClosedEventHandler(CustomerForm_FormClosed);
            f.Show();
        }

        private void CustomerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CustomerEditForm f = (CustomerEditForm)sender;
            if (f.OKpressed)
            {
                customers.save();
                fill_grids();
            }
        }

        private void AddTransactionButton_Click(object sender, EventArgs e)
        {
            // The form adds its record to the account itself, so the close handler only saves and
            // redraws.
            AddTransactionForm f = new AddTransactionForm(account);
            f.FormClosed += new FormClosedEventHandler(TransactionForm_FormClosed);
            f.Show();
        }

        private void TransactionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((AddTransactionForm)sender).OKpressed)
            {
                account.save();
                fill_grids();
            }
        }
    }
}
