using System;
using System.Windows.Forms;

namespace pmsDataGridView
{
    static class Program
    {
        /// <summary>
        /// The first argument, BEARING or ELECTRONICS, sets the business type; BEARING without one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                InitConfig.Business = (InitConfig.BusinessType)Enum.Parse(typeof(InitConfig.BusinessType), args[0]);
            }
            Application.Run(new MainForm());
        }
    }
}
