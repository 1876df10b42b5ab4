/*
 * Holds Customer objects in an ArrayList in list order and persists them as XML. fill_grid writes
 * each customer to the grid row at the same position, appending rows as needed. save serializes
 * the list to data_path with each customer as a Customer element. load reads the file back, or
 * empties the list when the file is absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace pmsDataGridView
{
    public class CustomerList
    {
        private ArrayList customerList;
        private string FilePath = "../../ProgramData/CustomerData.xml";
        public CustomerList()
        {
            customerList = new ArrayList();
        }

        ~CustomerList()
        { }

        /// <summary>
        /// Appends the customer and leaves its Index as it was.
        /// </summary>
        public void add(Customer c)
        {
            customerList.Add(c);
        }

        /// <summary>
        /// Returns null when location is at or past the end.
        /// </summary>
        public Customer get_Customer(int location)
        {
            if (location < customerList.Count)
            {
                return (Customer)customerList[location];
            }
            return null;
        }

        /// <summary>
        /// Row i gets customer i; grid rows beyond Count are left as they were.
        /// </summary>
        public void fill_grid(DataGridView CustomerGrid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Customer c = this[i];
                c.fill_to_row_i(CustomerGrid, i);
            }
        }

        public int Count { get { return customerList.Count; } }

        /// <summary>
        /// Each later customer's Index drops by one so it keeps matching its position. A location
        /// at or past the end changes nothing.
        /// </summary>
        public void remove(int location)
        {
            if (location < customerList.Count)
            {
                customerList.RemoveAt(location);
                for (int i = location; i < this.Count; i++)
                {
                    this[i].Index -= 1;
                }
            }
        }

        /// <summary>
        /// Shares sample's ArrayList rather than copying its elements; FilePath stays as it was.
        /// </summary>
        public void copy(CustomerList sample)
        {
            this.customerList = sample.customerList;
        
        }
        public Customer this[int location]
        {
            get { return (Customer)customerList[location]; }
            set { customerList[location] = value; }
        }

        #region Storage methods
        /// <summary>
        /// Not written to XML, so loading never changes the path.
        /// </summary>
        [XmlIgnore]
        public string data_path { get { return FilePath; } set { FilePath = value; } }

        /// <summary>
        /// XmlSerializer reads and writes the customers through this property. The setter ignores
        /// null and otherwise replaces the contents.
        /// </summary>
        [XmlElement("Customer")]
        public Customer[] Customers
        {
            get
            {
                Customer[] clist = new Customer[customerList.Count];
                customerList.CopyTo(clist);
                return clist;
            }

            set
            {
                if (value == null) return;
                customerList.Clear();
                foreach (Customer c in value)
                    customerList.Add(c);
            }
        }

        public virtual void save()
        {
            XmlSerializer mySerializer = new
            XmlSerializer(typeof(CustomerList));

            // Overwrites any existing file.
            TextWriter writer = new StreamWriter(FilePath);
            mySerializer.Serialize(writer, this);

            writer.Close();
        }

        /// <summary>
        /// A null path or a missing file leaves this list empty.
        /// </summary>
        public virtual void load()
        {
            CustomerList clist = new CustomerList();

            XmlSerializer mySerializer = new
                XmlSerializer(typeof(CustomerList));

            if (FilePath != null && File.Exists(FilePath))
            {
                using (TextReader reader = new StreamReader(FilePath))
                {

                    clist = (CustomerList)mySerializer.Deserialize(reader);
                    this.copy(clist);
                }
            }
            else
            {
                this.copy(clist);
            }
        }
        #endregion
    }
}
