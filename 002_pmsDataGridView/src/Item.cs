namespace pms_modal
{
    /// <summary>
    /// What every stock item has: its name, how many are held, what one cost and a note.
    /// </summary>
    public class Item
    {
        public string name;
        public int quantity;
        public double prime_cost;
        public string comment;
    }
}
