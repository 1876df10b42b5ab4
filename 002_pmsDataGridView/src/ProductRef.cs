namespace pmsDataGridView
{
    /// <summary>
    /// A product named by a cluster table, with how many of it the group holds.
    /// </summary>
    public class ProductRef
    {
        public string name;
        public string ID;
        public int MasterListIndex = -1;
        public int quantity;

        public ProductRef()
        {
        }

        public ProductRef(string name, string ID, int MasterListIndex, int quantity)
        {
            this.name = name;
            this.ID = ID;
            this.MasterListIndex = MasterListIndex;
            this.quantity = quantity;
        }
    }
}
