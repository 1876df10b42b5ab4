/*
 * Tests that a bearing's name and ID come from its sizes, that a copied bearing keeps its own
 * stock when an order is filled, that scanning returns the code read from an image, and that
 * cluster groups read from clusters.txt survive an XML save and load. The scan test needs qrencode
 * on the path.
 */
using System;
using System.Diagnostics;
using System.IO;
using pmsDataGridView;
using Xunit;

public class StockTests
{
    [Fact]
    public void A_bearing_is_named_and_numbered_from_its_sizes_and_sold_from_stock()
    {
        // The name and ID asserted below are what these constructor arguments are expected to
        // produce.
        Bearing b = new Bearing(6, 19, 6, Bearing.SealType.BothSideMetal, true, Bearing.BrandType.NSK, 10, 1.2, 4.5, "");
        Assert.Equal("F6x19x6", b.name);
        Assert.Equal("061906121", b.ID);

        Bearing c = new Bearing(b);
        Assert.Equal(new object[] { "F6x19x6", "061906121", 10, 1.2, 4.5, Bearing.BrandType.NSK }, new object[] { c.name, c.ID, c.quantity, c.prime_cost, c.Price, c.Brand });

        // An order of 3 filled from a stock of 10 leaves 7, while the copy still holds 10.
        b.Order = 3;
        b.ExecuteOrder();
        Assert.Equal(7, b.quantity);
        Assert.Equal(10, c.quantity);
    }

    [Fact]
    public void Scan_returns_the_first_code_that_zbarcam_reads()
    {
        string image = Ui.TempDir() + "code.png";
        // WaitForExit makes sure the image exists before ZBARCAM_IMAGE points the scanner at it.
        Process.Start(new ProcessStartInfo("qrencode", "-o " + image + " F6x19x6") { UseShellExecute = false }).WaitForExit();
        Environment.SetEnvironmentVariable("ZBARCAM_IMAGE", image);

        Assert.Equal("QR-Code:F6x19x6", new BarCodeScanner().Scan());
    }

    /// <summary>
    /// The "ID" prefix and the index let assertions trace a cluster entry back to its source
    /// product.
    /// </summary>
    static Bearing Named(string name, int index)
    {
        Bearing b = new Bearing();
        b.name = name;
        b.ID = "ID" + name;
        b.MasterListIndex = index;
        return b;
    }

    [Fact]
    public void Groups_are_built_from_clusters_txt_and_kept_as_xml()
    {
        string dir = Ui.TempDir();
        // The test expects one cluster headed by A, with members B (quantity 2) and C (quantity
        // 5).
        File.WriteAllText(dir + "clusters.txt", "A\nB\n2\nC\n5\n\n");
        ProductList products = new ProductList();
        products.add(Named("A", 0));
        products.add(Named("B", 1));
        products.add(Named("C", 2));
        ClusterTableList tables = new ClusterTableList();
        tables.commonDBdirectory = dir;

        tables.update_tables_from_txt_file(products);

        Assert.Equal(1, tables.Count);
        Assert.Equal(new object[] { "A", "IDA", 0, 2 }, new object[] { tables[0].ClusterName, tables[0].ClusterProductID, tables[0].ClusterProductIndex, tables[0].Count });
        Assert.Equal(new object[] { "B", "IDB", 1, 2 }, new object[] { tables[0][0].name, tables[0][0].ID, tables[0][0].MasterListIndex, tables[0][0].quantity });
        Assert.Equal(new object[] { "C", 5 }, new object[] { tables[0][1].name, tables[0][1].quantity });

        tables.save_as("tables.xml");
        // The table is given the folder before save_as, so its file lands beside tables.xml.
        tables[0].commonDBdirectory = dir;
        tables[0].save_as("table.xml");
        ClusterTableList list = new ClusterTableList();
        list.commonDBdirectory = dir;
        list.load("tables.xml");
        ClusterTable table = new ClusterTable();
        table.commonDBdirectory = dir;
        table.load("table.xml");

        // Both the list load and the single-table load must give back the same second member.
        foreach (ClusterTable t in new[] { list[0], table })
        {
            Assert.Equal("A", t.ClusterName);
            Assert.Equal(new object[] { "C", "IDC", 2, 5 }, new object[] { t[1].name, t[1].ID, t[1].MasterListIndex, t[1].quantity });
        }
    }
}
