/*
 * Runs the main window against a temporary ProgramData folder. Each test moves the working
 * directory to bin/Debug under a new temp root, so the lists' ../../ProgramData/ paths land there.
 * Two bearings and an account with a 100 opening income are saved first. Dispose restores the
 * directory and the business type, since Program.Main can change it. The tests click through the
 * forms, then check both the grids and what was saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using pmsDataGridView;
using Xunit;

/// <summary>
/// The main window over a temporary ProgramData, started two folders below it as the program is.
/// </summary>
public class MainFormTests : IDisposable
{
    readonly string home = Environment.CurrentDirectory;
    readonly string data;

    public MainFormTests()
    {
        string root = Ui.TempDir();
        data = root + "ProgramData/";
        Directory.CreateDirectory(data);
        Directory.CreateDirectory(root + "bin/Debug");
        // From bin/Debug, ../../ProgramData/ resolves to the folder made above.
        Environment.CurrentDirectory = root + "bin/Debug";
        ProductList stock = new ProductList();
        stock.add(new Bearing(6, 19, 6, Bearing.SealType.BothSideMetal, false, Bearing.BrandType.NSK, 20, 1.2, 4.5, ""));
        // The second bearing has 50 in stock at a price of 2.00.
        stock.add(new Bearing(5, 10, 4, Bearing.SealType.BothSideMetal, false, Bearing.BrandType.Normal, 50, 0.4, 2, ""));
        stock.save();
        AccountLogList account = new AccountLogList();
        account.add(new AccountRecord("Bank", 0, 100, true, "opening"));
        account.save();
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = home;
        InitConfig.Business = InitConfig.BusinessType.BEARING;
    }

    [Fact]
    public void Selling_from_stock_records_the_sale_lowers_the_stock_and_books_the_income()
    {
        Exception failure = null;
        EventHandler drive = null;
        // Runs once the message loop started by Program.Main goes idle. It removes itself first,
        // so it runs only once. Any exception is kept for the asserts after the loop ends.
        drive = delegate
        {
            Application.Idle -= drive;
            MainForm main = Ui.Open<MainForm>();
            try
            {
                Ui.Get<DataGridView>(main, "StockGrid").Rows[1].Cells[4].Value = "3";
                Ui.Click(main, "NewSaleButton");
                SaleEditForm_v2 sale = Ui.Open<SaleEditForm_v2>();
                // An electronics website sale has no shipping and is paid, so Payable is 3 × 2.00
                // = 6.00.
                Ui.Get<ComboBox>(sale, "SaleSourceDropDownBox").SelectedIndex = 2;
                Ui.Click(sale, "OkButton");
            }
            catch (Exception e)
            {
                failure = e;
            }
            // Closing the main window ends Application.Run, so the Invoke below returns.
            main.Close();
        };
        Application.Idle += drive;

        // Runs the real entry point with ELECTRONICS, which sets the business type before the
        // window opens.
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "ELECTRONICS" } });

        Assert.Null(failure);
        SaleLogList sales = new SaleLogList();
        sales.load();
        Assert.Equal(new object[] { 1, 0, 3, true, 6.0 }, new object[] { sales.Count, sales[0].Index, sales[0].BearingOrder[0].quantity, sales[0].Paid, sales[0].Payable });
        ProductList stock = new ProductList();
        stock.load();
        // Stock of 50 less the order of 3 leaves 47, and Order is cleared after the sale.
        Assert.Equal(new[] { 20, 47, 0 }, new[] { stock[0].quantity, stock[1].quantity, stock[1].Order });
        CustomerList customers = new CustomerList();
        customers.load();
        // With no customers saved, the sale gets a placeholder customer named unknown.
        Assert.Equal("unknown", customers[0].Name);
        AccountLogList account = new AccountLogList();
        account.load();
        // The sale is booked as income: 100 + 6 = 106.
        Assert.Equal(new object[] { 2, "unknown", 6.0, 0, 106.0 }, new object[] { account.Count, account[1].Payee, account[1].Amount, account[1].SaleIndex, account[1].Balance });
    }

    [Fact]
    public void Edit_customer_changes_the_selected_row_and_saves()
    {
        CustomerList saved = new CustomerList();
        saved.add(new Customer("Ann", "ann", "ann@example.nz", "", "New Zealand", ""));
        saved.add(new Customer("Bob", "bob", "bob@example.nz", "", "New Zealand", ""));
        saved.save();
        SaleLogList sales = new SaleLogList();
        // The sale belongs to customer 1, Bob.
        sales.add(new SaleRecord(0, 0, 0, new ProductList(), 1, 0, ""));
        sales.save();
        MainForm main = new MainForm();
        main.Show();
        DataGridView grid = Ui.Get<DataGridView>(main, "CustomerGrid");
        grid.CurrentCell = grid.Rows[1].Cells[0];
        Ui.Click(main, "EditCustomerButton");
        CustomerEditForm edit = Ui.Open<CustomerEditForm>();
        Ui.Type(edit, "NameTextBox", "Robert");
        Ui.Click(edit, "OK");

        Assert.Equal("Robert", grid.Rows[1].Cells[0].Value);
        // The sale grid looks customer names up by index, so it shows the new name too.
        Assert.Equal("Robert", Ui.Get<DataGridView>(main, "SaleGrid").Rows[0].Cells[1].Value);
        saved.load();
        Assert.Equal(new[] { "Ann", "Robert" }, new[] { saved[0].Name, saved[1].Name });
        main.Close();
    }

    [Fact]
    public void Add_transaction_books_it_and_saves_the_account()
    {
        MainForm main = new MainForm();
        main.Show();
        Ui.Click(main, "AddTransactionButton");
        AddTransactionForm add = Ui.Open<AddTransactionForm>();
        // The transaction type is left unchanged, which books money out: 100 - 30 = 70.
        Ui.Type(add, "AmountTextBox", "30");
        Ui.Click(add, "OkButton");

        // Column 4 is the balance, shown with two decimals.
        Assert.Equal("70.00", Ui.Get<DataGridView>(main, "AccountGrid").Rows[1].Cells[4].Value);
        AccountLogList account = new AccountLogList();
        account.load();
        Assert.Equal(new object[] { 2, false, 70.0 }, new object[] { account.Count, account[1].MoneyIn, account[1].Balance });
        main.Close();
    }
}
