using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;

namespace pmsDataGridView
{
    /// <summary>
    /// One sale: its order, costs and what the customer pays. Index -1 means the sale has not been
    /// placed in a list yet.
    /// </summary>
    public class SaleRecord
    {
        /// <summary>
        /// Member order matches the sale source drop-down of SaleEditForm_v2.
        /// </summary>
        public enum SaleSourceType { UNKNOWN, TRADEME, WEBSITE, PHONE_EMAIL }

        public string ID;
        public int Index = -1;
        public int CustomerIndex = -1;
        public bool Paid;
        public ProductList BearingOrder;
        public double ShippingPayable;
        public double ShippingCost;
        public double PromotionCost;
        /// <summary>
        /// A whole percent of the products total.
        /// </summary>
        public int Discount;
        public double Discount_amount;
        public double Payable;
        public double Revenue;
        public string Comment;
        public SaleSourceType Source;

        public SaleRecord()
        {
        }

        public SaleRecord(double shippingPayable, double shippingCost, double promotionCost, ProductList order, int customerIndex, int discount, string comment)
        {
            this.ShippingPayable = shippingPayable;
            this.ShippingCost = shippingCost;
            this.PromotionCost = promotionCost;
            this.BearingOrder = order;
            this.CustomerIndex = customerIndex;
            this.Discount = discount;
            this.Comment = comment;
            // Built as AccountRecord builds its ID: the year, then two-digit month, day, hour,
            // minute and second.
            DateTime d = DateTime.Now;
            this.ID = "" + d.Year + d.Month.ToString("00") + d.Day.ToString("00")
                + d.Hour.ToString("00") + d.Minute.ToString("00") + d.Second.ToString("00");
            updatePayable();
            updateRevenue();
        }

        /// <summary>
        /// The same rule as SaleEditForm_v2.update_TotalPayable: the discount is a whole percent of
        /// the products only, and shipping is added after it.
        /// </summary>
        public void updatePayable()
        {
            double products = 0;
            for (int i = 0; i < BearingOrder.Count; i++)
            {
                products += BearingOrder[i].Price * BearingOrder[i].quantity;
            }
            Discount_amount = products * Discount * 0.01;
            Payable = products - Discount_amount + ShippingPayable;
        }

        /// <summary>
        /// What is left of Payable after the products' prime cost, shipping and promotion.
        /// </summary>
        public void updateRevenue()
        {
            double cost = 0;
            for (int i = 0; i < BearingOrder.Count; i++)
            {
                cost += BearingOrder[i].prime_cost * BearingOrder[i].quantity;
            }
            Revenue = Payable - cost - ShippingCost - PromotionCost;
        }
    }

    /// <summary>
    /// Sales held in an ArrayList and stored as XML through the Sales property.
    /// </summary>
    public class SaleLogList
    {
        private ArrayList saleLogList;
        private string FilePath = "../../ProgramData/SaleData.xml";
        public SaleLogList()
        {
            saleLogList = new ArrayList();
        }

        /// <summary>
        /// The sale's Index becomes its position in the list.
        /// </summary>
        public void add(SaleRecord s)
        {
            saleLogList.Add(s);
            s.Index = this.Count - 1;
        }

        public int Count { get { return saleLogList.Count; } }

        /// <summary>
        /// Takes over the sample's list object instead of copying its items.
        /// </summary>
        public void copy(SaleLogList sample)
        {
            this.saleLogList = sample.saleLogList;
        }
        public SaleRecord this[int location]
        {
            get { return (SaleRecord)saleLogList[location]; }
            set { saleLogList[location] = value; }
        }

        #region Storage methods
        [XmlIgnore]
        public string data_path { get { return FilePath; } set { FilePath = value; } }

        [XmlElement("Sale")]
        public SaleRecord[] Sales
        {
            get
            {
                SaleRecord[] slist = new SaleRecord[saleLogList.Count];
                saleLogList.CopyTo(slist);
                return slist;
            }

            set
            {
                if (value == null) return;
                saleLogList.Clear();
                foreach (SaleRecord s in value)
                    saleLogList.Add(s);
            }
        }

        public virtual void save()
        {
            XmlSerializer mySerializer = new
            XmlSerializer(typeof(SaleLogList));

            TextWriter writer = new StreamWriter(FilePath);
            mySerializer.Serialize(writer, this);

            writer.Close();
        }

        /// <summary>
        /// A missing file resets the list to empty.
        /// </summary>
        public virtual void load()
        {
            SaleLogList slist = new SaleLogList();

            XmlSerializer mySerializer = new
                XmlSerializer(typeof(SaleLogList));

            if (FilePath != null && File.Exists(FilePath))
            {
                using (TextReader reader = new StreamReader(FilePath))
                {

                    slist = (SaleLogList)mySerializer.Deserialize(reader);
                }
            }
            this.copy(slist);
        }
        #endregion
    }
}
