/*
 * Drives AccountLogList directly and through AddTransactionForm. The tests cover category upkeep,
 * adding a record from the form, running balances, XML storage, and booking paid sales as income.
 */
using System.Windows.Forms;
using pmsDataGridView;
using Xunit;

public class AccountTests
{
    [Fact]
    public void The_form_adds_a_record_with_its_category_payee_and_type()
    {
        AccountLogList log = new AccountLogList();
        log.reconciled_balance = 100;
        log.Categorylist.AddRange(new[] { "Promotion", "Old", "Local shipping" });
        // NZpost is in category 2 (Local shipping) and junk in category 1 (Old).
        log.add(new AccountRecord("NZpost", 2, 4.5, false, "post"));
        log.add(new AccountRecord("junk", 1, 0.5, false, "old"));
        AddTransactionForm f = new AddTransactionForm(log);
        f.Show();
        ComboBox categories = Ui.Get<ComboBox>(f, "CatagoryCombo");
        categories.Text = "Bearing cost";
        Ui.Click(f, "AddCatagoryButton");
        categories.Text = "Old";
        // Bearing cost is appended at the end; after Old is removed, three entries remain in both
        // the list and the combo box.
        Ui.Click(f, "RemoveButton");
        Assert.Equal(new object[] { "Promotion", "Local shipping", "Bearing cost" }, log.Categorylist.ToArray());
        Assert.Equal(3, categories.Items.Count);
        // Saved records follow their category down, or lose it when it is removed.
        Assert.Equal(new[] { 1, -1 }, new[] { log[0].c_idx, log[1].c_idx });

        // An amount that is not a number adds nothing and leaves the form open.
        Ui.Type(f, "AmountTextBox", "ten");
        Ui.Click(f, "OkButton");
        Assert.Equal(new object[] { false, 2, true }, new object[] { f.OKpressed, log.Count, f.Visible });

        // Choosing a category fills the payee and amount boxes. Promotion gives "Trade Me" and
        // "20.00". Local shipping, now index 1, gives NZpost, the payee of the one record in that
        // category.
        categories.SelectedIndex = 0;
        Assert.Equal("Trade Me", Ui.Get<TextBox>(f, "PayeeRecipientTextBox").Text);
        Assert.Equal("20.00", Ui.Get<TextBox>(f, "AmountTextBox").Text);
        categories.SelectedIndex = 1;
        Assert.Equal("NZpost", Ui.Get<TextBox>(f, "PayeeRecipientTextBox").Text);
        // Type index 1 makes the record money in.
        Ui.Get<ComboBox>(f, "TranscTypeCombo").SelectedIndex = 1;
        Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new System.DateTime(2026, 3, 2);
        Ui.Type(f, "NoteTextBox", "refund");
        Ui.Click(f, "OkButton");

        Assert.True(f.OKpressed);
        AccountRecord r = log[2];
        // The balance starts at the reconciled 100, drops by 4.50 and 0.50 for the two saved
        // payments, then adds the 20.00 income: 115. The new record gets Index 2.
        Assert.Equal(new object[] { 3, "NZpost", 1, 20.0, true, "refund", 2, 115.0, new System.DateTime(2026, 3, 2) }, new object[] { log.Count, r.Payee, r.c_idx, r.Amount, r.MoneyIn, r.Description, r.Index, r.Balance, r.Date.Date });
    }

    [Fact]
    public void Balances_run_from_the_reconciled_balance_through_income_payment_and_removal()
    {
        AccountLogList log = new AccountLogList();
        log.reconciled_balance = 100;
        log.add(new AccountRecord("a", 0, 30, true, ""));
        log.add(new AccountRecord("b", 0, 20, false, ""));
        log.add(new AccountRecord("c", 0, 5, false, ""));
        // Each balance runs on from the one before: 100 + 30 = 130, then 130 - 20 = 110, then 110
        // - 5 = 105.
        Assert.Equal(new[] { 130.0, 110, 105 }, new[] { log[0].Balance, log[1].Balance, log[2].Balance });

        // Removing a record renumbers the rest. refresh_balance then gives 100 - 20 = 80 and 80 -
        // 5 = 75, and Final_balance is the last of these.
        log.remove(0);
        Assert.Equal(new[] { 0, 1 }, new[] { log[0].Index, log[1].Index });
        log.refresh_balance();
        Assert.Equal(new[] { 80.0, 75, 75 }, new[] { log[0].Balance, log[1].Balance, log.Final_balance });
    }

    [Fact]
    public void The_account_round_trips_its_xml_with_categories()
    {
        AccountLogList log = new AccountLogList();
        log.reconciled_balance = 50;
        log.Categorylist.Add("Bearing cost");
        log.add(new AccountRecord("NZpost", 0, 4.5, false, "post"));
        log.data_path = Ui.TempDir() + "AccountData.xml";
        log.save();

        AccountLogList loaded = new AccountLogList();
        loaded.data_path = log.data_path;
        loaded.load();
        Assert.Equal(new object[] { "Bearing cost" }, loaded.Categorylist.ToArray());
        // The balance of 50 - 4.5 = 45.5 comes back from the file along with the record's ID.
        Assert.Equal(new object[] { 50.0, 1, "NZpost", 45.5, log[0].ID }, new object[] { loaded.reconciled_balance, loaded.Count, loaded[0].Payee, loaded[0].Balance, loaded[0].ID });
    }

    /// <summary>
    /// Each sale has 3.50 shipping payable, 1.00 shipping cost, no discount and an empty order, so
    /// its Payable is 3.50.
    /// </summary>
    static SaleLogList Sales(params bool[] paid)
    {
        SaleLogList sales = new SaleLogList();
        foreach (bool p in paid)
        {
            SaleRecord s = new SaleRecord(3.5, 1, 0, new ProductList(), 0, 0, "");
            s.Paid = p;
            sales.add(s);
        }
        return sales;
    }

    [Fact]
    public void Paid_sales_up_to_the_newest_become_income_and_unpaid_ones_are_listed()
    {
        CustomerList customers = new CustomerList();
        customers.add(new Customer("Ann", "", "", "", "", ""));
        SaleLogList sales = Sales(true, true, false, true);
        AccountLogList log = new AccountLogList();
        // The account already books sale 0, so only later paid sales can be added.
        log.add(new AccountRecord(sales[0], "Ann"));

        log.check_and_update_from_sale(sales, customers);
        log.refresh_unpaid_index(sales);

        // Sales 1 and 3 are booked and the unpaid sale 2 is skipped; three incomes of 3.50 make
        // 10.50.
        Assert.Equal(new[] { 0, 1, 3 }, new[] { log[0].SaleIndex, log[1].SaleIndex, log[2].SaleIndex });
        Assert.Equal(new object[] { "Ann", 3.5, true, 10.5 }, new object[] { log[2].Payee, log[2].Amount, log[2].MoneyIn, log[2].Balance });
        Assert.Equal(new object[] { 2 }, log.UnpaidIndex.ToArray());

        // A second pass finds nothing new to book.
        log.check_and_update_from_sale(sales, customers);
        Assert.Equal(3, log.Count);

        // A sale added after a plain payment is still booked: record 4 books sale 4.
        log.add(new AccountRecord("NZpost", 0, 2, false, "post"));
        sales.add(Sales(true)[0]);
        log.check_and_update_from_sale(sales, customers);
        Assert.Equal(new[] { 5, 4 }, new[] { log.Count, log[4].SaleIndex });
    }
}
