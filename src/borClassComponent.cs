/*
 * Represents one component of an item class. It adds component fields (class ID, component item
 * ID, quantity, price, three dimension details and notes) to the item data inherited from
 * borRmsItem. Load fills both layers from one joined row: SetItemValues copies the inherited
 * fields by reflection, using FieldIdentityAttribute column names, and Load reads the component
 * columns directly. LoadItem fills only the item layer from the item table. Both Load and LoadItem
 * copy SupplierID into OriginalSupplierID at the end. LoadLMItemClass and LoadLMItemClassComp
 * return raw DataSets, or null after a reported error.
 */
using System;
using System.Data;
using System.Reflection;
using MELDADEX.POP.Common;



namespace MELDADEX.RMSPOP.Forms
{
    public class borClassComponent : borRmsItem
    {
        int _id;
        int _itemclassid;
        int _itemid;
        decimal _quantity;
        string _dimension1;
        string _dimension2;
        string _dimension3;
        decimal _price;
        string _key;
        int _deleted;
        string _Notes;

       

        public borClassComponent()
        {
            ;
        }


        #region "Properties"

        /// <summary>
        /// Forwards to the base property in both directions, so the value is the same whichever
        /// type it is read through.
        /// </summary>
        public bool Select
        {
            get { return base.Select; }
            set { base.Select = value; }
        }

        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }
        public int Deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        /// <summary>
        /// ComponentID holds the component row's ID from CompID, while ItemID holds the component
        /// item's ID from CompItemID.
        /// </summary>
        public int ComponentID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int ItemClassID
        {
            get
            {
                return _itemclassid;
            }
            set
            {
                _itemclassid = value;
            }
        }



        /// <summary>
        /// Id of the component item.
        /// </summary>
        public int ItemID
        {
            get
            {
                return _itemid;
            }
            set
            {
                _itemid = value;
            }
        }


        /// <summary>
        /// Dimension1 of the parent item class.
        /// </summary>
        public string Dimension1
        {
            get
            {
                return _dimension1;
            }
            set
            {
                _dimension1 = value;
            }
        }

        /// <summary>
        /// Dimension2 of the parent item class.
        /// </summary>
        public string Dimension2
        {
            get
            {
                return _dimension2;
            }
            set
            {
                _dimension2 = value;
            }
        }


        /// <summary>
        /// Dimension3 of the parent item class.
        /// </summary>
        public string Dimension3
        {
            get
            {
                return _dimension3;
            }
            set
            {
                _dimension3 = value;
            }
        }


        /// <summary>
        /// Quantity of the item inside the parent item class.
        /// </summary>
        public decimal ComponentQuantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        /// <summary>
        /// Price of the item inside the parent item class.
        /// </summary>
        public decimal ComponentPrice
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

       

        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }

        }

        /// <summary>
        /// Copy of SupplierID taken at the end of Load and LoadItem.
        /// </summary>
        public int OriginalSupplierID
        {
            get; set;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns null when the connection or query fails, after HandleError has shown the
        /// message, so callers must handle a null result.
        /// </summary>
        public DataSet LoadLMItemClass(int ItemClassID)
        {
            DataSet ds = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    conn.Open();
                    ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemClass(conn, ItemClassID);
                }
            }
            catch (Exception e)
            {
                GlobalRMS.HandleError(e.Message);
            }
            return ds;
        }

        /// <summary>
        /// Passes the class ID to the lot/matrix item query; on failure it returns null, as
        /// LoadLMItemClass does.
        /// </summary>
        public DataSet LoadLMItemClassComp(int ItemClassID)
        {
            DataSet ds = null;
            try
            {
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    conn.Open();
                    ds = GlobalRMS.DbRms.DO.CommandItem.SelectLotMatrixItemByID(conn, ItemClassID);
                }
            }
            catch (Exception e)
            {
                GlobalRMS.HandleError(e.Message);
            }
            return ds;
        }

        public void LoadItem(int itemID)
        {
            DataSet ds = null;
            try
            {
                // An itemID of zero returns at once, leaving every field unchanged,
                // OriginalSupplierID included.
                if (itemID == 0)
                    return;
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
                {
                    conn.Open();
                    ds = GlobalRMS.DbRms.DO.CommandItem.SelectItemByID(conn, itemID);
                }
                // If no row matches, the item fields keep their values, but OriginalSupplierID is
                // still reset to the current SupplierID.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    SetItemValues(dr);
                }

                OriginalSupplierID = SupplierID;

            }
            catch (Exception e)
            {
                GlobalRMS.HandleError(e.Message);
            }
        }

        /// <summary>
        /// Expects a row that carries both the item columns and the component columns. A missing
        /// column, or a DBNull in CompID, ItemClassID, CompItemID, CompPrice, CompQuantity or
        /// Quantity, throws, and Load does not catch it.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Set the borItem class variables
            SetItemValues(dr);

            // Set the borLMItemClassComp variables
            _dimension1 = Convert.ToString(dr["Detail1"]);
            _dimension2 = Convert.ToString(dr["Detail2"]);
            _dimension3 = Convert.ToString(dr["Detail3"]);
            _id = Convert.ToInt32(dr["CompID"]);
            _itemclassid = Convert.ToInt32(dr["ItemClassID"]);
            _itemid = Convert.ToInt32(dr["CompItemID"]);
            _price = Convert.ToDecimal(dr["CompPrice"]);
            _quantity = Convert.ToDecimal(dr["CompQuantity"]);
            PrvQuantity = Convert.ToDouble(dr["Quantity"]);
            _Notes = Convert.ToString(dr["Notes"]);
            // Taken after SetItemValues, so it holds the supplier just read from the row.
            OriginalSupplierID = SupplierID;     

        }


        public void SetItemValues(DataRow dr)
        {
            FieldIdentityAttribute fia = null;
            // Only the non-public instance fields returned for the immediate base type are
            // scanned; fields declared on this class itself are not part of the scan.
            foreach (FieldInfo fi in this.GetType().BaseType.GetFields(BindingFlags.NonPublic|BindingFlags.Instance))
            {
                // find the field identity Atribute
                foreach (Attribute attribute in fi.GetCustomAttributes(typeof(FieldIdentityAttribute), false))
                {
                    fia = (FieldIdentityAttribute)attribute;

                    // A DBNull column leaves the field at its current value; continue moves on to
                    // the next attribute, not the next field.
                    if (dr[fia.FieldName] == DBNull.Value)
                        continue;

                    // Enum fields get the column value converted to Int16 before it is set.
                    if (fi.FieldType.BaseType == typeof(Enum))
                        fi.SetValue(this, Convert.ChangeType(dr[fia.FieldName], typeof(Int16)));
                    else
                    {

                        // A nullable field is written only when it is marked as a date. For
                        // example, a nullable date column holding a DateTime is stored as
                        // DateTime?, while a nullable field not marked as a date is skipped and
                        // keeps its value.
                        if (fia.Nullable)
                        {
                            if (fia.IsDate)
                                fi.SetValue(this, dr[fia.FieldName] as DateTime?);
                        }
                        else
                            fi.SetValue(this, Convert.ChangeType(dr[fia.FieldName], fi.FieldType));

                    }



                }
            }
        }
        #endregion


    }
}
