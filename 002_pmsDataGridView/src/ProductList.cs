/*
 * Holds bearings in an untyped ArrayList and exposes them by index, by count and as a typed array
 * that XmlSerializer reads and writes. save writes the whole object to data_path. load reads the
 * file into a fresh instance and takes over that instance's list, so this object keeps its own
 * path. A missing file loads as an empty list.
 */
using System.Collections;
using System.Xml.Serialization;
using System.IO;

namespace pmsDataGridView
{
    /// <summary>
    /// Bearings held in an ArrayList and stored as XML through the Bearings property. It is the
    /// stock list and also the order of each sale.
    /// </summary>
    public class ProductList
    {
        /// <summary>
        /// Every read casts to Bearing, so only Bearings may go in.
        /// </summary>
        private ArrayList productList;
        /// <summary>
        /// The path is relative to the working directory and two folders up from it, as
        /// MainFormTests sets it up.
        /// </summary>
        private string FilePath = "../../ProgramData/ProductData.xml";
        public ProductList()
        {
            productList = new ArrayList();
        }

        public void add(Bearing b)
        {
            productList.Add(b);
        }

        public int Count { get { return productList.Count; } }

        /// <summary>
        /// The number of items over all bearings, the sum of their quantities.
        /// </summary>
        public int TotalNumberOfBearings
        {
            get
            {
                int total = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    // Quantities of 2 and 3 give a total of 5.
                    total += this[i].quantity;
                }
                return total;
            }
        }

        /// <summary>
        /// This takes over the other object's ArrayList itself, so both objects share one set of
        /// items afterwards.
        /// </summary>
        public void copy(ProductList sample)
        {
            this.productList = sample.productList;
        }
        public Bearing this[int location]
        {
            get { return (Bearing)productList[location]; }
            set { productList[location] = value; }
        }

        #region Storage methods
        /// <summary>
        /// XmlSerializer ignores this, so the path is never written into the file.
        /// </summary>
        [XmlIgnore]
        public string data_path { get { return FilePath; } set { FilePath = value; } }

        [XmlElement("Bearing")]
        public Bearing[] Bearings
        {
            get
            {
                // A new array is built on each read, so changing the array leaves the list
                // unchanged.
                Bearing[] blist = new Bearing[productList.Count];
                productList.CopyTo(blist);
                return blist;
            }

            set
            {
                // A null array leaves the list as it was.
                if (value == null) return;
                productList.Clear();
                foreach (Bearing b in value)
                    productList.Add(b);
            }
        }

        public virtual void save()
        {
            XmlSerializer mySerializer = new
            XmlSerializer(typeof(ProductList));

            TextWriter writer = new StreamWriter(FilePath);
            mySerializer.Serialize(writer, this);

            writer.Close();
        }

        public virtual void load()
        {
            ProductList plist = new ProductList();

            XmlSerializer mySerializer = new
                XmlSerializer(typeof(ProductList));

            // With no file, plist stays empty, and copy then empties this list.
            if (FilePath != null && File.Exists(FilePath))
            {
                using (TextReader reader = new StreamReader(FilePath))
                {

                    plist = (ProductList)mySerializer.Deserialize(reader);
                }
            }
            this.copy(plist);
        }
        #endregion
    }
}
