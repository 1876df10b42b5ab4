/*
 * Covers CustomerEditForm in its create and edit modes, and CustomerList's removal, renumbering
 * and XML storage.
 */
using pmsDataGridView;
using Xunit;

public class CustomerTests
{
    [Fact]
    public void The_form_creates_a_customer_or_edits_one_in_place()
    {
        CustomerEditForm create = new CustomerEditForm("ann@example.nz");
        create.Show();
        Ui.Type(create, "NameTextBox", "Ann");
        Ui.Click(create, "OK");
        Assert.True(create.OKpressed);
        // A new customer takes the email it was given, defaults to New Zealand and keeps Index -1
        // until a list places it.
        Assert.Equal(new object[] { "Ann", "ann@example.nz", "New Zealand", -1 }, new object[] { create.customer.Name, create.customer.Email, create.customer.Country, create.customer.Index });

        Customer c = new Customer("Bob", "bob", "bob@example.nz", "1 Road", "Australia", "");
        CustomerEditForm edit = new CustomerEditForm(c, 3);
        edit.Show();
        Assert.Equal("Australia", Ui.Get<System.Windows.Forms.TextBox>(edit, "CountryTextBox").Text);
        Ui.Type(edit, "AddressTextBox", "2 Street");
        Ui.Click(edit, "OK");
        // Edit mode changes the object it was passed, not a copy, and keeps the row index it was
        // given.
        Assert.Same(c, edit.customer);
        Assert.Equal(new object[] { "2 Street", "Bob", 3 }, new object[] { c.Address, c.Name, edit.selected_row_index });
    }

    [Fact]
    public void The_list_removes_renumbering_the_rest_and_round_trips_its_xml()
    {
        CustomerList list = new CustomerList();
        for (int i = 0; i < 3; i++)
        {
            list.add(new Customer("C" + i, "u" + i, i + "@example.nz", "", "New Zealand", ""));
            list[i].Index = i;
        }
        list.remove(0);
        // An index past the end removes nothing, so the count stays at 2.
        list.remove(5);
        Assert.Equal(new object[] { 2, "C1", 0, "C2", 1 }, new object[] { list.Count, list[0].Name, list[0].Index, list[1].Name, list[1].Index });

        list.data_path = Ui.TempDir() + "CustomerData.xml";
        list.save();
        CustomerList loaded = new CustomerList();
        loaded.data_path = list.data_path;
        loaded.load();
        Assert.Equal(new object[] { 2, "C2", "2@example.nz", 1 }, new object[] { loaded.Count, loaded[1].Name, loaded[1].Email, loaded[1].Index });

        // Loading from a missing file empties the list.
        loaded.data_path = list.data_path + ".missing";
        loaded.load();
        Assert.Equal(0, loaded.Count);
    }
}
