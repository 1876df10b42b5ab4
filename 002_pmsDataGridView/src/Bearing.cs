/*
 * Models a bearing as a stock item with diameters, thickness, seal, brand, flange and price,
 * adding to the name, quantity, prime cost and comment fields it inherits. The full constructor
 * stores the parts, builds a display name from the dimensions and then derives a compact ID
 * through make_ID. The copy constructor and copy duplicate every field from another bearing, and
 * ExecuteOrder deducts the pending Order from quantity.
 */
using pms_modal;
using System.Xml.Serialization;
using System;
using System.Windows.Forms;

namespace pmsDataGridView
{
   public class Bearing :Item
    {
        private double pInner;
        private double pOuter;
        private double pThickness;
        private bool pFlangled;
        private double pPrice;
        private SealType pSeal;
        private BrandType pBrand;

        public string Code;
        public string ID = "";
        public int Index = -1;
       
        public enum SealType {OneSideMetal, BothSideMetal, OneSidePlastic, BothSidePlastic,BothSideMetalandPlastic}
        public enum BrandType { Normal,NMB, NSK, KOYO, XU, WBKS, MIX }
        public int MasterListIndex = -1;

        private int pOrder;
        public bool cluster;
        public int ClusterTableIndex = -1;
        public string Desription;
       
        public Bearing()
        {
          
        }

        public Bearing(double inner, double outer, double thickness, SealType seal, bool flanged, BrandType brand,int Quantity,double PrimeCost,double Price, string Comment)
        {
            // The name joins the three dimensions with "x", and flanged bearings get an "F"
            // prefix, so 8, 22, 7 flanged gives "F8x22x7".
            string bearingName= inner.ToString()+"x"+outer.ToString()+"x"+thickness.ToString();
            if (flanged) bearingName = "F" + bearingName;



             pInner = inner;
            pOuter = outer;
            pThickness = thickness;
            pSeal = seal;
            pFlangled = flanged;            
            pBrand = brand;

            name = bearingName;
            quantity = Quantity;
            prime_cost = PrimeCost;
            pPrice=Price;
            comment = Comment;
           
            // This has to run after the fields above are set, because the ID is built from them.
            make_ID();
           
        }

        /// <summary>
        /// The ID is read from the current fields and is not refreshed when a property changes
        /// later, so callers must call this again after editing dimensions, brand, seal or flange.
        /// </summary>
        public void make_ID()
        {
           

            string f;
            if (pFlangled) f = "1"; else f = "0";

            string b;

            // This is the enum's position number. Reordering or inserting enum members changes
            // every ID.
            b = ((int)pBrand).ToString();

            string s;

            s = ((int)pSeal).ToString();

            // Each dimension is padded to two digits, then the flange flag, brand and seal digits
            // follow. Inner 8, outer 22, thickness 7, flanged, NSK (2), BothSideMetal (1) gives
            // "082207121".
            ID = pInner.ToString("00") + pOuter.ToString("00") + pThickness.ToString("00") + f+b+s;

        }

        /// <summary>
        /// The ID is copied over rather than rebuilt, so the copy keeps the sample's ID.
        /// </summary>
        public Bearing(Bearing b)
        {
            copy(b);
          
           
        }

        ~Bearing()
        {
           
        }

        /// <summary>
        /// These attributes set the XML element names used when XmlSerializer writes or reads the
        /// bearing.
        /// </summary>
        [XmlElement("InnerDiameter_mm")]
        public double Inner {            get { return pInner; }            set { pInner = value; }        }
        [XmlElement("OuterDiameter_mm")]
        public double Outer {  get { return pOuter; }  set { pOuter = value; }        }

        [XmlElement("Thickness_mm")]
        public double Thickness {            get { return pThickness; }   set { pThickness = value; }     }

        [XmlElement("Seal_Type")]
        public SealType Seal {get { return pSeal; }   set { pSeal = value; }   }

        [XmlElement("Brand")]
        public BrandType Brand {get { return pBrand; }   set { pBrand = value; }   }


        [XmlElement("Flanged")]
        public bool Flanged
        {
            get { return pFlangled; }
            set { pFlangled = value;
             

            }
        }

        [XmlElement("Price")]

        public double Price
        {
            get { return pPrice; }
            set { pPrice = value; }
        }

        public int Order
        {
            get { return pOrder; }
            set { pOrder = value; }
        }

        /// <summary>
        /// Order is not reset here, so each call subtracts it from quantity again.
        /// </summary>
        public void ExecuteOrder()
        {
            quantity -= Order;

        }

        public void copy(Bearing sample)
        {
            ID = sample.ID;
            name = sample.name;
            Inner = sample.Inner;
            Outer = sample.Outer;
            Thickness = sample.Thickness;
            Order = sample.Order;
            Code = sample.Code;
            Brand = sample.Brand;
            quantity = sample.quantity;
            Seal = sample.Seal;
            comment = sample.comment;
            Index = sample.Index;
            Flanged = sample.Flanged;
            Price = sample.Price;
            prime_cost = sample.prime_cost;
            Desription = sample.Desription;
            MasterListIndex = sample.MasterListIndex;
            cluster = sample.cluster;
            ClusterTableIndex = sample.ClusterTableIndex;
        }








    }
}
