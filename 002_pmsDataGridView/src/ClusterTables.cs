/*
 * Holds named clusters of product references and lists of such clusters, saves and loads them as
 * XML under a relative data directory, and builds the list from a plain-text file. ClusterTable
 * wraps an ArrayList of ProductRef and ClusterTableList wraps an ArrayList of ClusterTable.
 * XmlSerializer only sees public members, so the array properties ProductRefs and ClusterTables
 * carry the private lists into and out of XML. Each load deserializes into a fresh object and then
 * calls copy, which makes this instance take over that object's inner list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace pmsDataGridView
{
    public class ClusterTable
    {
        private ArrayList subItemList;
        public string ClusterName;
        public string ClusterProductID;
        public int ClusterProductIndex;

        /// <summary>
        /// XmlIgnore keeps the directory out of the XML. On load, copy then takes the fresh
        /// object's default value, so a custom directory is reset to "../../ProgramData/".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string commonDBdirectory = "../../ProgramData/";

        public ClusterTable()
        {
            this.subItemList = new ArrayList();
        }

        public ClusterTable(string name, string id, int ind)
        {
            this.ClusterName = name;
            this.ClusterProductID = id;
            this.ClusterProductIndex = ind;
            this.subItemList = new ArrayList();
        }

        ~ClusterTable()
        {

        }

        public void add(ProductRef b)
        {
            this.subItemList.Add(b);
        }

        /// <summary>
        /// An index at or past Count returns null. A negative index reaches ArrayList, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ProductRef get_ProductRef(int location)
        {
            if (location < this.subItemList.Count)
            {
                return (ProductRef)this.subItemList[location];
            }
            else
            {
                return null;
            }
        }

        public int Count { get { return this.subItemList.Count; } }


        /// <summary>
        /// An index at or past Count is silently ignored, and a negative index throws.
        /// </summary>
        public void remove(int location)
        {
            if (location < this.subItemList.Count)
            {
                this.subItemList.RemoveAt(location);
            }
        }

        /// <summary>
        /// The list reference is shared rather than duplicated, so a later add or remove on either
        /// table shows up in both.
        /// </summary>
        public void copy(ClusterTable sample)
        {
            this.ClusterName = sample.ClusterName;
            this.subItemList = sample.subItemList;
            this.ClusterProductID = sample.ClusterProductID;
            this.ClusterProductIndex = sample.ClusterProductIndex;
            this.commonDBdirectory = sample.commonDBdirectory;
        }

        /// <summary>
        /// Unlike get_ProductRef, this indexer has no bounds check and throws on any out-of-range
        /// index.
        /// </summary>
        public ProductRef this[int location]
        {
            get
            {
                return (ProductRef)this.subItemList[location];
            }
            set
            {
                this.subItemList[location] = value;
            }
        }
        /// <summary>
        /// With XmlElement on an array, each entry is written as a repeated Cluster_Table element
        /// directly inside the table, with no wrapper element.
        /// </summary>
        [XmlElement("Cluster_Table")]
        public ProductRef[] ProductRefs
        {
            get
            {
                // Each get builds a new array, so replacing an array slot does not change the
                // table.
                ProductRef[] productRefArray
                    = new ProductRef[this.subItemList.Count];

                this.subItemList.CopyTo(productRefArray);
                return productRefArray;
            }

            set
            {
                // XmlSerializer calls this setter while deserializing. A null array leaves the
                // current entries in place, and anything else replaces them all.
                if (value == null) return;
                this.subItemList.Clear();
                foreach (ProductRef o in value)
                    this.subItemList.Add(o);

            }
        }
        public virtual void save_as(string filename)
        {
            string path = this.commonDBdirectory + filename;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClusterTable));
            // StreamWriter overwrites any existing file at the path.
            TextWriter textWriter = new StreamWriter(path);
            xmlSerializer.Serialize(textWriter, this);
            textWriter.Close();
        }

        public virtual void load(string filename)
        {
            string path = this.commonDBdirectory + filename;
            ClusterTable temp = new ClusterTable();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClusterTable));
            if (path != null)
            {
                // A missing file makes StreamReader throw FileNotFoundException, whereas
                // ClusterTableList.load checks File.Exists first.
                using (TextReader textReader = new StreamReader(path))
                {
                    temp = (ClusterTable)xmlSerializer.Deserialize(textReader);
                    this.copy(temp);
                }
            }


        }
    }

    public class ClusterTableList
    {
        private ArrayList tables;
        public string DatabaseName;
        /// <summary>
        /// This directory has no XmlIgnore, so it is written into saved XML, but copy never applies
        /// the loaded value.
        /// </summary>
        public string commonDBdirectory = "../../ProgramData/";

        public ClusterTableList()
        {
            this.tables = new ArrayList();
        }

        ~ClusterTableList()
        {

        }

        public void add(ClusterTable b)
        {
            this.tables.Add(b);
        }

        /// <summary>
        /// Same bounds behaviour as get_ProductRef: null past the end, an exception below zero.
        /// </summary>
        public ClusterTable get_ClusterTable(int location)
        {
            if (location < this.tables.Count)
            {
                return (ClusterTable)this.tables[location];
            }
            else
            {
                return null;
            }
        }

        public int Count { get { return this.tables.Count; } }


        public void remove(int location)
        {
            if (location < this.tables.Count)
            {
                this.tables.RemoveAt(location);
            }
        }

        public void copy(ClusterTableList sample)
        {
            // Only the table list is taken over, and by reference. DatabaseName and
            // commonDBdirectory keep their current values.
            this.tables = sample.tables;
        }

        public void update_tables_from_txt_file(ProductList bearinglist)
        {
            // Expected layout: a cluster product name, then pairs of lines (member name, count),
            // closed by a blank line or end of file. For example, "A", "B", "2", "C", "5", ""
            // gives cluster A holding B×2 and C×5.
            string file = this.commonDBdirectory + "clusters.txt";
            if (!File.Exists(file))
            {
                // Creating an empty file lets the reader open it, and the list ends up empty.
                File.CreateText(file).Close();
            }

            using (StreamReader sr = new StreamReader(file))
            {
                // Clearing happens only after the file has opened, so existing tables are replaced
                // rather than merged.
                this.tables.Clear();
                while (!sr.EndOfStream)
                {

                    string line = sr.ReadLine();
                    // Blank lines between clusters are skipped.
                    if (line != "")
                    {

                        // A name missing from bearinglist still produces a cluster, with the
                        // fields of a default Bearing.
                        Bearing temp = search_product(line, bearinglist);
                        ClusterTable table = new ClusterTable(temp.name, temp.ID, temp.MasterListIndex);
                        line = sr.ReadLine();
                        // The null check ends the inner loop at end of file.
                        while (line != null && line != "")
                        {
                            temp = search_product(line, bearinglist);
                            // A count line missing at end of file gives null, which
                            // Convert.ToInt32 turns into 0. Non-numeric text throws
                            // FormatException.
                            int count = Convert.ToInt32(sr.ReadLine());
                            ProductRef abearing = new ProductRef(temp.name, temp.ID, temp.MasterListIndex, count);
                            table.add(abearing);
                            line = sr.ReadLine();
                        }
                        this.tables.Add(table);
                    }
                }
            }

        }

        /// <summary>
        /// Matching uses exact, case-sensitive equality on name, and the first match wins. With no
        /// match, the result is a new Bearing that copy has not touched.
        /// </summary>
        public Bearing search_product(string name, ProductList bearinglist)
        {
            Bearing temp = new Bearing();
            for (int i = 0; i < bearinglist.Count; ++i)
            {
                if ((bearinglist[i]).name == name)
                {
                    temp.copy(bearinglist[i]);
                    break;
                }
            }
            return temp;
        }


        public ClusterTable this[int location]
        {
            get
            {
                return (ClusterTable)this.tables[location];
            }
            set
            {
                this.tables[location] = value;
            }
        }

        /// <summary>
        /// Each table is written as a repeated Cluster_Table_List element with no wrapper element.
        /// </summary>
        [XmlElement("Cluster_Table_List")]
        public ClusterTable[] ClusterTables
        {
            get
            {
                ClusterTable[] tableArray
                    = new ClusterTable[this.tables.Count];

                this.tables.CopyTo(tableArray);
                return tableArray;
            }

            set
            {
                if (value == null) return;
                this.tables.Clear();
                foreach (ClusterTable o in value)
                    this.tables.Add(o);

            }
        }

        public virtual void save_as(string filename)
        {
            string path = this.commonDBdirectory + filename;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClusterTableList));
            TextWriter textWriter = new StreamWriter(path);
            xmlSerializer.Serialize(textWriter, this);
            textWriter.Close();
        }

        public virtual void load(string filename)
        {
            string path = this.commonDBdirectory + filename;
            ClusterTableList temp = new ClusterTableList();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClusterTableList));
            // When the file is missing, the list is left unchanged and nothing is thrown.
            if (path != null && File.Exists(path))
            {
                using (TextReader textReader = new StreamReader(path))
                {
                    temp = (ClusterTableList)xmlSerializer.Deserialize(textReader);
                    this.copy(temp);
                }
            }
        }
    }
}
