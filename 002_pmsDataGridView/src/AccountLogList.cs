/*
 * Keeps an ordered ledger of AccountRecord entries in an ArrayList, with running balances and XML
 * persistence. Each record's Balance is the previous record's Balance plus or minus its Amount,
 * and the first record starts from reconciled_balance. add appends a record and fills in only its
 * balance, while refresh_balance recomputes every balance and sets Final_balance.
 * check_and_update_from_sale turns paid sales that come after the last one already recorded into
 * income records. save and load write and read the whole object, records included, through
 * XmlSerializer at data_path.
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
    /// <summary>
    /// One ledger entry. Index, Balance, CustomerIndex and SaleIndex start at -1, which the list
    /// code reads as unset: update_balance fills a Balance that is still -1, and
    /// check_and_update_from_sale passes over records whose SaleIndex is -1.
    /// </summary>
    public class AccountRecord
    {

        public string ID;
        public DateTime Date;

        /// <summary>
        /// Position of the record's category in AccountLogList.Categorylist; -1 when no category
        /// was chosen or its category was deleted.
        /// </summary>
        public int c_idx;
        public double Amount;

        public string Description;
        /// <summary>
        /// True adds Amount to the running balance; false subtracts it.
        /// </summary>
        public bool MoneyIn;
        public string SaleID;

        public string Payee;

        /// <summary>
        /// Position in the owning list, set by add and shifted down by remove.
        /// </summary>
        public int Index = -1;
        public double Balance = -1;

        public int CustomerIndex = -1;
        public int SaleIndex = -1;

        public AccountRecord()
        {
        }
        public AccountRecord(string payee, int cidx, double amount, bool moneyin, string description)
        {
            this.Date = DateTime.Now;
            this.Payee = payee;
            this.c_idx = cidx;
            this.Amount = amount;
            this.MoneyIn = moneyin;
            this.Description = description;
            // The ID is the creation time as digits: a four-digit year, then two-digit month, day,
            // hour, minute and second, 14 characters in all. Records made within the same second
            // therefore get the same ID.
            this.ID = "" + Date.Year + Date.Month.ToString("00") + Date.Day.ToString("00")
                + Date.Hour.ToString("00") + Date.Minute.ToString("00") + Date.Second.ToString("00");
        }

        /// <summary>
        /// Builds an income record for the full sale.Payable in category 0 and links it back to the
        /// sale through SaleIndex, SaleID and CustomerIndex.
        /// </summary>
        public AccountRecord(SaleRecord sale, string payee) : this(payee, 0, sale.Payable, true, "Product sale")
        {
            CustomerIndex = sale.CustomerIndex;
            SaleIndex = sale.Index;
            SaleID = sale.ID;
        }
        ~AccountRecord()
        { }
    }

    public class AccountLogList
    {
        /// <summary>
        /// Records in ledger order; each element is an AccountRecord, and its position matches its
        /// Index.
        /// </summary>
        private ArrayList AccountLoglist;
        /// <summary>
        /// Category names; a record's c_idx is a position in this list.
        /// </summary>
        public ArrayList Categorylist;
        /// <summary>
        /// Positions in the sale list of unpaid sales, rebuilt by refresh_unpaid_index.
        /// </summary>
        public ArrayList UnpaidIndex;
        /// <summary>
        /// Starting balance from which the first record's Balance is computed.
        /// </summary>
        public double reconciled_balance;
        public double Final_balance;

        /// <summary>
        /// Relative path, resolved against the process's working directory.
        /// </summary>
        private string FilePath = "../../ProgramData/AccountData.xml";
        public AccountLogList()
        {
            AccountLoglist = new ArrayList();
            Categorylist = new ArrayList();
            UnpaidIndex = new ArrayList();
        }

        ~AccountLogList()
        { }

        /// <summary>
        /// Recomputes every Balance in list order and copies the last one into Final_balance.
        /// Example: with reconciled_balance 100, an income of 50 followed by a payment of 30 gives
        /// balances 150 and 120, and Final_balance 120. Needs at least one record.
        /// </summary>
        public void refresh_balance()
        {
            if (this[0].MoneyIn)
            {
                this[0].Balance = reconciled_balance + this[0].Amount;
            }
            else
            {
                this[0].Balance = reconciled_balance - this[0].Amount;
            }
            for (int i = 1; i < this.Count; i++)
            {
                if (this[i].MoneyIn)
                {
                    this[i].Balance = this[i - 1].Balance + this[i].Amount;
                }
                else
                {
                    this[i].Balance = this[i - 1].Balance - this[i].Amount;
                }
            }
            Final_balance = this[this.Count - 1].Balance;
        }

        /// <summary>
        /// Called by add after appending. The first record is recomputed from reconciled_balance,
        /// and the last record gets its balance from the one before it only while its Balance is
        /// still -1. Records in between and Final_balance are not touched.
        /// </summary>
        public void update_balance()
        {
            if (this[0].MoneyIn)
            {
                this[0].Balance = reconciled_balance + this[0].Amount;
            }
            else
            {
                this[0].Balance = reconciled_balance - this[0].Amount;
            }
            if ((this[this.Count - 1].Balance) == -1)
            {

                if (this[this.Count - 1].MoneyIn)
                {
                    this[this.Count - 1].Balance = this[this.Count - 2].Balance + this[this.Count - 1].Amount;
                }
                else
                {
                    this[this.Count - 1].Balance = this[this.Count - 2].Balance - this[this.Count - 1].Amount;
                }

            }
        }
        /// <summary>
        /// Index is set after the append so it equals the new record's position; the balance step
        /// must come after both.
        /// </summary>
        public void add(AccountRecord tr)
        {
            AccountLoglist.Add(tr);
            tr.Index = this.Count - 1;
            this.update_balance();
        }

        /// <summary>
        /// Compares the SaleIndex of the last transaction that came from a sale (-1 when there is
        /// none; hand-added transactions, with SaleIndex -1, are passed over) with the Index of
        /// the last sale; if equal, nothing new is reflected. Both lists must be non-empty. Only
        /// paid sales become records, with the payee taken from the customer at the sale's
        /// CustomerIndex.
        /// </summary>
        public void check_and_update_from_sale(SaleLogList sl, CustomerList cl)
        {
            int last_sale_index_reflected = -1;
            for (int i = Count - 1; i >= 0 && last_sale_index_reflected == -1; i--)
            {
                last_sale_index_reflected = this[i].SaleIndex;
            }
            int last_sale_index = sl[sl.Count - 1].Index;
            if (last_sale_index_reflected == last_sale_index)
            {
                return;
            }
            else
            {
                // Walks positions in sl, so a sale's Index is taken to equal its position there.
                // Example: if the last reflected sale is 4 and the last sale is 7, sales 5, 6 and
                // 7 are checked, and unpaid ones are skipped.
                for (int i = last_sale_index_reflected + 1; i <= last_sale_index; i++)
                {
                    if (sl[i].Paid)
                    {
                        AccountRecord record = new AccountRecord(sl[i], cl[sl[i].CustomerIndex].Name);
                        this.add(record);
                    }
                }
            }
        }

        /// <summary>
        /// Clears UnpaidIndex and refills it with each position i in sl whose sale is not Paid.
        /// </summary>
        public void refresh_unpaid_index(SaleLogList sl)
        {
            UnpaidIndex.Clear();
            for (int i = 0; i < sl.Count; i++)
            {
                if (!sl[i].Paid)
                {
                    UnpaidIndex.Add(i);
                }
            }
        }

        /// <summary>
        /// Returns null when location is at or past the end.
        /// </summary>
        public AccountRecord get_Transaction(int location)
        {
            if (location < AccountLoglist.Count)
            {
                return (AccountRecord)AccountLoglist[location];
            }
            return null;
        }
        public int Count { get { return AccountLoglist.Count; } }
        /// <summary>
        /// After RemoveAt, each later record's Index drops by one so it keeps matching its new
        /// position. A location at or past the end changes nothing.
        /// </summary>
        public void remove(int location)
        {
            if (location < AccountLoglist.Count)
            {
                AccountLoglist.RemoveAt(location);
                for (int i = location; i < this.Count; i++)
                {
                    this[i].Index -= 1;
                }

            }
        }

        /// <summary>
        /// Takes sample's list objects by reference, so both instances share the same ArrayLists
        /// afterwards. data_path is not copied, so the current path stays.
        /// </summary>
        public void copy(AccountLogList sample)
        {
            this.AccountLoglist = sample.AccountLoglist;
            this.Categorylist = sample.Categorylist;
            this.UnpaidIndex = sample.UnpaidIndex;
            this.reconciled_balance = sample.reconciled_balance;
            this.Final_balance = sample.Final_balance;
        }
        public AccountRecord this[int location]
        {
            get { return (AccountRecord)AccountLoglist[location]; }
            set { AccountLoglist[location] = value; }
        }
        #region Storage methods
        /// <summary>
        /// Kept out of the XML, so a loaded file never changes where the list is saved.
        /// </summary>
        [XmlIgnore]
        public string data_path { get { return FilePath; } set { FilePath = value; } }

        /// <summary>
        /// Serialization surface for the records, each written as a Transaction element. The getter
        /// copies the records into a new array; the setter, used when reading, ignores null and
        /// otherwise replaces the contents.
        /// </summary>
        [XmlElement("Transaction")]
        public AccountRecord[] AccountRecords
        {
            get
            {
                AccountRecord[] alist = new AccountRecord[this.AccountLoglist.Count];
                AccountLoglist.CopyTo(alist);
                return alist;
            }

            set
            {
                if (value == null) return;
                AccountLoglist.Clear();
                foreach (AccountRecord t in value)
                    AccountLoglist.Add(t);
            }
        }

        /// <summary>
        /// Serializes the public state (records, Categorylist, UnpaidIndex and both balances) to
        /// data_path, overwriting the file.
        /// </summary>
        public virtual void save()
        {
            XmlSerializer mySerializer = new
            XmlSerializer(typeof(AccountLogList));

            TextWriter writer = new StreamWriter(FilePath);
            mySerializer.Serialize(writer, this);

            writer.Close();
        }

        /// <summary>
        /// Reads data_path into a fresh instance and adopts its lists and balances. When the path
        /// is null or the file is absent, a new empty instance is adopted instead, which leaves no
        /// records and both balances at 0.
        /// </summary>
        public virtual void load()
        {
            AccountLogList alog = new AccountLogList();

            XmlSerializer mySerializer = new
                XmlSerializer(typeof(AccountLogList));

            if (FilePath != null && File.Exists(FilePath))
            {
                using (TextReader reader = new StreamReader(FilePath))
                {

                    alog = (AccountLogList)mySerializer.Deserialize(reader);
                    this.copy(alog);
                }
            }
            else
            {
                this.copy(alog);
            }
        }
        #endregion
    }
}
