/*
 * Checks SaleEditForm_v2 for new and existing sales. It covers the default cost boxes for each
 * business type and sale source, the payable and revenue sums, matching a customer by email, and
 * writing edits back to the record. NewSale sets the global business type before it builds the
 * form, because the cost boxes depend on it.
 */
using System;
using System.Windows.Forms;
using pmsDataGridView;
using Xunit;

public class SaleEditTests
{
    /// <summary>
    /// Two of one bearing at 4.50 (cost 1.20) and three of another at 2.00 (cost 0.40): products
    /// 15.00, prime cost 3.60.
    /// </summary>
    static ProductList Order()
    {
        ProductList order = new ProductList();
        order.add(new Bearing(6, 19, 6, Bearing.SealType.BothSideMetal, true, Bearing.BrandType.NSK, 2, 1.2, 4.5, ""));
        order.add(new Bearing(5, 10, 4, Bearing.SealType.BothSideMetal, false, Bearing.BrandType.Normal, 3, 0.4, 2, ""));
        return order;
    }

    static CustomerList Customers()
    {
        CustomerList customers = new CustomerList();
        customers.add(new Customer("Ann", "ann", "ann@example.nz", "1 Road", "New Zealand", ""));
        customers[0].Index = 0;
        return customers;
    }

    static SaleEditForm_v2 NewSale(InitConfig.BusinessType business, ProductList order, CustomerList customers)
    {
        InitConfig.Business = business;
        SaleEditForm_v2 f = new SaleEditForm_v2(order, customers);
        f.Show();
        return f;
    }

    static string[] CostBoxes(Form f)
    {
        return new[] { Ui.Get<TextBox>(f, "ShippingPayableTexBox").Text, Ui.Get<TextBox>(f, "ShippingCostTestBox").Text, Ui.Get<TextBox>(f, "PromotionCostTexBox").Text };
    }

    [Fact]
    public void A_new_sale_for_a_known_customer_gives_its_payable_and_revenue()
    {
        CustomerList customers = Customers();
        SaleEditForm_v2 f = NewSale(InitConfig.BusinessType.BEARING, Order(), customers);
        // The bearing defaults are 3.50 shipping payable, 1.10 shipping cost and 0.50 promotion;
        // the total payable is 15 + 3.50 = 18.50.
        Assert.Equal(new[] { "3.50", "1.10", "0.50" }, CostBoxes(f));
        Assert.Equal(18.5, f.TotalPayable, 6);

        Ui.Type(f, "DiscountTextBox", "10");
        // Email matching ignores case, so the upper-case address finds Ann.
        Ui.Type(f, "EmailTextBox", "ANN@example.nz");
        Assert.Same(customers[0], f.customer);
        string detail = Ui.Get<RichTextBox>(f, "SaleInfoTtextBox11").Text;
        // A bearing line shows its count, unit price and line total: 2 × 4.50 = 9.00. The discount
        // is 10% of 15, which is 1.50. The total line shows 5 items and 15 - 1.50 + 3.50 = 17.00.
        Assert.Contains("F6x19x6\t 2\t$4.50\t$9.00", detail);
        Assert.Contains("discount\t\t10%\t-$1.50", detail);
        Assert.Contains("Total\t5\t\t$17.00", detail);
        Assert.Contains("1 Road", Ui.Get<RichTextBox>(f, "SaleInfoTtextBox12").Text);

        Ui.Click(f, "OkButton");

        Assert.True(f.OKpressed);
        SaleRecord s = f.sale;
        // With no source chosen the sale is TRADEME and unpaid. The ID is 14 characters: a 4-digit
        // year, then five 2-digit fields.
        Assert.Equal(new object[] { 0, SaleRecord.SaleSourceType.TRADEME, false, 10, 1, 14 }, new object[] { s.CustomerIndex, s.Source, s.Paid, s.Discount, customers.Count, s.ID.Length });
        Assert.Equal(17.0, s.Payable, 6);
        // Revenue is 17 minus 3.60 prime cost, 1.10 shipping cost and 0.50 promotion, which gives
        // 11.80.
        Assert.Equal(17.0 - 3.6 - 1.1 - 0.5, s.Revenue, 6);
    }

    [Fact]
    public void An_unknown_email_gets_a_placeholder_or_the_customer_added_on_the_form()
    {
        CustomerList customers = Customers();
        SaleEditForm_v2 f = NewSale(InitConfig.BusinessType.BEARING, Order(), customers);
        Ui.Type(f, "EmailTextBox", "new@example.nz");
        Ui.Click(f, "OkButton");
        // An unmatched email adds a customer named unknown with that email at the end of the list,
        // and the sale points to it.
        Assert.Equal(new object[] { 1, "unknown", "new@example.nz", 1 }, new object[] { f.sale.CustomerIndex, customers[1].Name, customers[1].Email, customers[1].Index });

        f = NewSale(InitConfig.BusinessType.BEARING, Order(), customers);
        Ui.Type(f, "EmailTextBox", "cat@example.nz");
        // AddCustomerButton opens a customer form with the typed email already filled in; the
        // customer made there goes in at index 2 instead of a placeholder.
        Ui.Click(f, "AddCustomerButton");
        CustomerEditForm add = Ui.Open<CustomerEditForm>();
        Assert.Equal("cat@example.nz", Ui.Get<TextBox>(add, "EmailTextBox").Text);
        Ui.Type(add, "NameTextBox", "Cat");
        Ui.Click(add, "OK");
        Ui.Click(f, "OkButton");
        Assert.Equal(new object[] { 2, "Cat", 2, 3 }, new object[] { f.sale.CustomerIndex, customers[2].Name, customers[2].Index, customers.Count });
    }

    [Fact]
    public void Electronics_promotion_is_7_5_percent_of_products_with_a_floor_of_0_50()
    {
        ProductList small = new ProductList();
        small.add(Order()[1]);
        small[0].quantity = 2;
        // A small order of 2 × 2.00 = 4.00 gives a promotion of 7.5%, which is 0.30. That is below
        // the floor, so it becomes 0.50. Electronics shipping is 4.50 payable and 3.50 cost.
        Assert.Equal(new[] { "4.50", "3.50", "0.50" }, CostBoxes(NewSale(InitConfig.BusinessType.ELECTRONICS, small, Customers())));

        ProductList large = Order();
        large[0].quantity = 4;
        large[1].quantity = 1;
        // A large order of 4 × 4.50 + 2.00 = 20.00 gives a promotion of 7.5%, which is 1.50.
        Assert.Equal("1.50", CostBoxes(NewSale(InitConfig.BusinessType.ELECTRONICS, large, Customers()))[2]);
    }

    [Fact]
    public void A_website_sale_has_no_promotion_and_for_electronics_no_shipping_and_is_paid()
    {
        foreach (InitConfig.BusinessType business in new[] { InitConfig.BusinessType.BEARING, InitConfig.BusinessType.ELECTRONICS })
        {
            SaleEditForm_v2 f = NewSale(business, Order(), Customers());
            Ui.Get<ComboBox>(f, "SaleSourceDropDownBox").SelectedIndex = 2;
            bool electronics = business == InitConfig.BusinessType.ELECTRONICS;
            // For a website sale, bearing shipping stays at 3.50 and 1.10. Electronics payable
            // shipping drops to 0 while its cost stays 3.50. Promotion is 0 for both.
            Assert.Equal(new[] { electronics ? "0" : "3.50", electronics ? "3.50" : "1.10", "0" }, CostBoxes(f));
            Ui.Click(f, "OkButton");
            Assert.Equal(new object[] { SaleRecord.SaleSourceType.WEBSITE, electronics, 0.0 }, new object[] { f.sale.Source, f.sale.Paid, f.sale.PromotionCost });
            // Electronics pays only the products, 15; bearing pays 15 + 3.50.
            Assert.Equal(electronics ? 15.0 : 18.5, f.sale.Payable, 6);
        }
    }

    [Fact]
    public void Editing_a_sale_writes_back_its_edits_and_keeps_its_customer_and_source()
    {
        InitConfig.Business = InitConfig.BusinessType.BEARING;
        CustomerList customers = Customers();
        customers.add(new Customer("Bob", "bob", "", "", "New Zealand", ""));
        customers[1].Index = 1;
        SaleRecord s = new SaleRecord(3.5, 1.1, 0.7, Order(), 1, 0, "first");
        s.Source = SaleRecord.SaleSourceType.WEBSITE;
        // The 0 here is the sale's row index; the sale's customer stays 1.
        SaleEditForm_v2 f = new SaleEditForm_v2(s, 0, customers);
        f.Show();
        Assert.Equal(new[] { "3.50", "1.10", "0.70" }, CostBoxes(f));
        // Column 4 of the item grid is the unit price, so products become 2 × 5.00 + 3 × 2.00 =
        // 16.00.
        Ui.Get<DataGridView>(f, "SaleItemGrid").Rows[0].Cells[4].Value = "5.00";
        Ui.Type(f, "DiscountTextBox", "20");
        Ui.Type(f, "SaleCommentTextBox", "second");
        Ui.Click(f, "OkButton");

        Assert.Equal(new object[] { 5.0, 20, "second", 1, SaleRecord.SaleSourceType.WEBSITE, 0.7 }, new object[] { s.BearingOrder[0].Price, s.Discount, s.Comment, s.CustomerIndex, s.Source, s.PromotionCost });
        // Taking 20% off 16 leaves 12.80, and adding 3.50 shipping gives 16.30; the prime cost
        // stays at 3.60.
        Assert.Equal(16 * 0.8 + 3.5, s.Payable, 6);
        Assert.Equal(s.Payable - 3.6 - 1.1 - 0.7, s.Revenue, 6);
        // Opening the edited record in a new form must not throw.
        new SaleEditForm_v2(s, 0, customers).Dispose();
    }
}
