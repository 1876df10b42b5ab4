namespace pmsDataGridView
{
    /// <summary>
    /// The kind of business the program runs for. Program.Main sets it from its first argument.
    /// </summary>
    public static class InitConfig
    {
        public enum BusinessType { BEARING, ELECTRONICS }

        public static BusinessType Business = BusinessType.BEARING;
    }
}
