// The parts of the typed DataSet Inventorys that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Inventorys {
        
        /// <summary>
        /// Cached typed reference to the table that the Inventory property returns. InitClass sets
        /// it before the table joins Tables, and InitVars sets it again by looking up the name
        /// Inventory in Tables. If InitVars finds no such table, the field becomes null and so does
        /// the Inventory property.
        /// </summary>
        private InventoryDataTable tableInventory;
        
        /// <summary>
        /// Builds an empty DataSet that holds a single table named Inventory with no rows.
        /// BeginInit and EndInit come from the ISupportInitialize support on DataSet and bracket
        /// InitClass, so the DataSet is marked as initializing while its properties are set and its
        /// table is added. InitClass must run exactly once per instance. A second run would try to
        /// add another table named Inventory, and the Tables collection rejects a duplicate name
        /// with DuplicateNameException.
        /// </summary>
        public Inventorys() {
            this.BeginInit();
            this.InitClass();
            // EndInit must follow InitClass and not come before it. Closing the initializing state
            // before the table and settings are in place would end setup on an incomplete DataSet.
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) only hides the property from design-time property grids. Code reads it
        /// in the usual way.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public InventoryDataTable Inventory {
            get {
                // Reads the cached field rather than looking in Tables, so removing or renaming
                // the table in Tables does not change what this returns. It keeps returning the
                // old object until InitVars runs, for example during Clone.
                return this.tableInventory;
            }
        }
        
        /// <summary>
        /// Produces a copy with the same schema (tables, columns and constraints) but no rows,
        /// since DataSet.Clone copies structure and not data. Use Copy when the rows are needed as
        /// well.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // The cast works because the copy has the runtime type of this object. If base.Clone
            // returned some other DataSet type, the cast would throw InvalidCastException instead
            // of returning null.
            Inventorys cln = ((Inventorys)(base.Clone()));
            // Points the copy's tableInventory field at the table that the copy's own Tables
            // collection holds under the name Inventory, whatever object the field held straight
            // after base.Clone. Only after this does cln.Inventory read from cln's own collection,
            // so the call has to come before the copy is returned or used.
            cln.InitVars();
            // The copy has a bound Inventory property but no rows. Its Locale, EnforceConstraints
            // and names come from the schema copy, not from a new run of the settings in
            // InitClass.
            return cln;
        }
        
        /// <summary>
        /// Rebinds the cached table field from Tables and then passes the work on to the table's
        /// own InitVars. It is internal and is called here from Clone. Call it again whenever the
        /// contents of Tables may have been replaced, or the Inventory property can return a table
        /// that no longer belongs to this DataSet.
        /// </summary>
        internal void InitVars() {
            // A name lookup that finds nothing returns null, and casting null to
            // InventoryDataTable yields null without an exception. If a table named Inventory
            // exists but is a plain DataTable or some other type, the cast throws
            // InvalidCastException.
            this.tableInventory = ((InventoryDataTable)(base.Tables["Inventory"]));
            // The null check skips the table-level InitVars when no table was found. In that case
            // the DataSet is left with a null field, and no NullReferenceException is thrown here.
            // Callers of Inventory must then handle null.
            if ((this.tableInventory != null)) {
                // Runs only after the field is bound, so the table's InitVars always works on the
                // table that currently sits in this DataSet's Tables collection.
                this.tableInventory.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet-wide properties first and then creates and adds the one table, so the
        /// table joins a DataSet whose Locale and EnforceConstraints are already set. The
        /// constructor calls it once, between BeginInit and EndInit.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written or read as
            // XML, for example with WriteXml or ReadXml.
            this.DataSetName = "Inventorys";
            // An empty Prefix means the DataSet's XML elements are written with no namespace
            // prefix.
            this.Prefix = "";
            // The DataSet's Locale sets the culture used for string comparison and sorting. Tables
            // added to it inherit this culture unless their own Locale was set explicitly. So
            // Select filters, sorts and unique checks on string columns follow zh-CN rules and not
            // the current thread culture. For example, two strings that are ordered one way under
            // the machine's culture may sort the other way here.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // With EnforceConstraints true, unique and foreign-key constraints are checked as rows
            // change, and a violating change throws ConstraintException. If it is turned off for a
            // bulk load and then set back to true while violations remain, that assignment throws
            // ConstraintException.
            this.EnforceConstraints = true;
            // The table constructor names the table Inventory, which is the exact name InitVars
            // later uses to find it in Tables. The field is set before the Add so the DataSet
            // holds the reference even if Add were to throw.
            this.tableInventory = new InventoryDataTable();
            // Adding attaches the table to this DataSet. A DataTable can belong to only one
            // DataSet at a time, so adding this same object to a second DataSet throws
            // ArgumentException. The table name must also be unique here, which holds because this
            // is the first and only Add.
            base.Tables.Add(this.tableInventory);
        }
        
        public partial class InventoryDataTable {
            
            /// <summary>
            /// The class holds one private DataColumn field per column, and each is returned by the
            /// getter with the matching name below (columncInvCode by cInvCodeColumn, and so on).
            /// Every field starts as null, and a getter returns whatever its field holds at the
            /// moment of the call. Code that reads a getter before the field is assigned therefore
            /// gets null, not an exception. The order in which the fields are declared has no
            /// bearing on column order in the table, which follows the order columns are added.
            /// </summary>
            private global::System.Data.DataColumn columncInvCode;
            
            private global::System.Data.DataColumn columncInvAddCode;
            
            private global::System.Data.DataColumn columncInvName;
            
            private global::System.Data.DataColumn columncInvStd;
            
            private global::System.Data.DataColumn columncInvCCode;
            
            private global::System.Data.DataColumn columncVenCode;
            
            private global::System.Data.DataColumn columncReplaceItem;
            
            private global::System.Data.DataColumn columncPosition;
            
            private global::System.Data.DataColumn columnbSale;
            
            private global::System.Data.DataColumn columnbPurchase;
            
            private global::System.Data.DataColumn columnbSelf;
            
            private global::System.Data.DataColumn columnbComsume;
            
            private global::System.Data.DataColumn columnbProducing;
            
            private global::System.Data.DataColumn columnbService;
            
            private global::System.Data.DataColumn columnbAccessary;
            
            private global::System.Data.DataColumn columniTaxRate;
            
            private global::System.Data.DataColumn columniInvWeight;
            
            private global::System.Data.DataColumn columniVolume;
            
            private global::System.Data.DataColumn columniInvRCost;
            
            private global::System.Data.DataColumn columniInvSPrice;
            
            private global::System.Data.DataColumn columniInvSCost;
            
            private global::System.Data.DataColumn columniInvLSCost;
            
            private global::System.Data.DataColumn columniInvNCost;
            
            private global::System.Data.DataColumn columniInvAdvance;
            
            /// <summary>
            /// columniInvBatch and columnbInvBatch (declared further down) are two separate fields
            /// whose names differ only in the first letter. Take care to pick the right one.
            /// </summary>
            private global::System.Data.DataColumn columniInvBatch;
            
            private global::System.Data.DataColumn columniSafeNum;
            
            private global::System.Data.DataColumn columniTopSum;
            
            private global::System.Data.DataColumn columniLowSum;
            
            private global::System.Data.DataColumn columniOverStock;
            
            private global::System.Data.DataColumn columncInvABC;
            
            private global::System.Data.DataColumn columnbInvQuality;
            
            private global::System.Data.DataColumn columnbInvBatch;
            
            private global::System.Data.DataColumn columnbInvEntrust;
            
            private global::System.Data.DataColumn columnbInvOverStock;
            
            private global::System.Data.DataColumn columndSDate;
            
            private global::System.Data.DataColumn columndEDate;
            
            /// <summary>
            /// Only bFree1 and bFree2 are declared here. bFree3 to bFree10 follow as a separate
            /// group further down, which changes nothing at run time because declaration order does
            /// not set column order.
            /// </summary>
            private global::System.Data.DataColumn columnbFree1;
            
            private global::System.Data.DataColumn columnbFree2;
            
            /// <summary>
            /// cInvDefine1 to cInvDefine3 are declared here, and cInvDefine4 to cInvDefine16 form a
            /// later group. A loop over the numbered fields has to cover both groups.
            /// </summary>
            private global::System.Data.DataColumn columncInvDefine1;
            
            private global::System.Data.DataColumn columncInvDefine2;
            
            private global::System.Data.DataColumn columncInvDefine3;
            
            /// <summary>
            /// columnI_id and columniId (further down) are distinct fields with distinct getters,
            /// I_idColumn and iIdColumn. Their names differ only in case and an underscore.
            /// </summary>
            private global::System.Data.DataColumn columnI_id;
            
            private global::System.Data.DataColumn columnbInvType;
            
            private global::System.Data.DataColumn columniInvMPCost;
            
            private global::System.Data.DataColumn columncQuality;
            
            private global::System.Data.DataColumn columniInvSaleCost;
            
            private global::System.Data.DataColumn columniInvSCost1;
            
            private global::System.Data.DataColumn columniInvSCost2;
            
            private global::System.Data.DataColumn columniInvSCost3;
            
            private global::System.Data.DataColumn columnbFree3;
            
            private global::System.Data.DataColumn columnbFree4;
            
            private global::System.Data.DataColumn columnbFree5;
            
            private global::System.Data.DataColumn columnbFree6;
            
            private global::System.Data.DataColumn columnbFree7;
            
            private global::System.Data.DataColumn columnbFree8;
            
            private global::System.Data.DataColumn columnbFree9;
            
            private global::System.Data.DataColumn columnbFree10;
            
            private global::System.Data.DataColumn columncCreatePerson;
            
            private global::System.Data.DataColumn columncModifyPerson;
            
            private global::System.Data.DataColumn columndModifyDate;
            
            private global::System.Data.DataColumn columnfSubscribePoint;
            
            private global::System.Data.DataColumn columnfVagQuantity;
            
            private global::System.Data.DataColumn columncValueType;
            
            private global::System.Data.DataColumn columnbFixExch;
            
            private global::System.Data.DataColumn columnfOutExcess;
            
            private global::System.Data.DataColumn columnfInExcess;
            
            private global::System.Data.DataColumn columniMassDate;
            
            private global::System.Data.DataColumn columniWarnDays;
            
            private global::System.Data.DataColumn columnfExpensesExch;
            
            private global::System.Data.DataColumn columnbTrack;
            
            private global::System.Data.DataColumn columnbSerial;
            
            /// <summary>
            /// columnbBarCode and columncBarCode, two fields below, are separate columns whose
            /// names differ only in the first letter.
            /// </summary>
            private global::System.Data.DataColumn columnbBarCode;
            
            private global::System.Data.DataColumn columniId;
            
            private global::System.Data.DataColumn columncBarCode;
            
            /// <summary>
            /// cInvDefine4 to cInvDefine16 continue the numbering from cInvDefine3 above. Together
            /// the two groups give sixteen fields, numbered 1 to 16 with no gaps.
            /// </summary>
            private global::System.Data.DataColumn columncInvDefine4;
            
            private global::System.Data.DataColumn columncInvDefine5;
            
            private global::System.Data.DataColumn columncInvDefine6;
            
            private global::System.Data.DataColumn columncInvDefine7;
            
            private global::System.Data.DataColumn columncInvDefine8;
            
            private global::System.Data.DataColumn columncInvDefine9;
            
            private global::System.Data.DataColumn columncInvDefine10;
            
            private global::System.Data.DataColumn columncInvDefine11;
            
            private global::System.Data.DataColumn columncInvDefine12;
            
            private global::System.Data.DataColumn columncInvDefine13;
            
            private global::System.Data.DataColumn columncInvDefine14;
            
            private global::System.Data.DataColumn columncInvDefine15;
            
            private global::System.Data.DataColumn columncInvDefine16;
            
            private global::System.Data.DataColumn columniGroupType;
            
            private global::System.Data.DataColumn columncGroupCode;
            
            /// <summary>
            /// These six unit-code fields sit next to each other, and their names differ only in
            /// the two or three letters before ComUnitCode. Each has its own getter further down.
            /// </summary>
            private global::System.Data.DataColumn columncComUnitCode;
            
            private global::System.Data.DataColumn columncAssComUnitCode;
            
            private global::System.Data.DataColumn columncSAComUnitCode;
            
            private global::System.Data.DataColumn columncPUComUnitCode;
            
            private global::System.Data.DataColumn columncSTComUnitCode;
            
            private global::System.Data.DataColumn columncCAComUnitCode;
            
            /// <summary>
            /// columncFrequency and columniFrequency, on the next field, are separate columns whose
            /// names differ only in the first letter.
            /// </summary>
            private global::System.Data.DataColumn columncFrequency;
            
            private global::System.Data.DataColumn columniFrequency;
            
            private global::System.Data.DataColumn columniDays;
            
            private global::System.Data.DataColumn columndLastDate;
            
            private global::System.Data.DataColumn columniWastage;
            
            private global::System.Data.DataColumn columnbSolitude;
            
            private global::System.Data.DataColumn columncEnterprise;
            
            private global::System.Data.DataColumn columncAddress;
            
            private global::System.Data.DataColumn columncFile;
            
            private global::System.Data.DataColumn columncLabel;
            
            private global::System.Data.DataColumn columncCheckOut;
            
            private global::System.Data.DataColumn columncLicence;
            
            private global::System.Data.DataColumn columnbSpecialties;
            
            private global::System.Data.DataColumn columncDefWareHouse;
            
            private global::System.Data.DataColumn columniHighPrice;
            
            private global::System.Data.DataColumn columniExpSaleRate;
            
            private global::System.Data.DataColumn columncPriceGroup;
            
            private global::System.Data.DataColumn columncOfferGrade;
            
            private global::System.Data.DataColumn columniOfferRate;
            
            private global::System.Data.DataColumn columncMonth;
            
            private global::System.Data.DataColumn columniAdvanceDate;
            
            private global::System.Data.DataColumn columncCurrencyName;
            
            private global::System.Data.DataColumn columncProduceAddress;
            
            private global::System.Data.DataColumn columncProduceNation;
            
            private global::System.Data.DataColumn columncRegisterNo;
            
            private global::System.Data.DataColumn columncEnterNo;
            
            private global::System.Data.DataColumn columncPackingType;
            
            private global::System.Data.DataColumn columncEnglishName;
            
            private global::System.Data.DataColumn columnbPropertyCheck;
            
            private global::System.Data.DataColumn columncPreparationType;
            
            private global::System.Data.DataColumn columncCommodity;
            
            private global::System.Data.DataColumn columniRecipeBatch;
            
            private global::System.Data.DataColumn columncNotPatentName;
            
            private global::System.Data.DataColumn columnpubufts;
            
            private global::System.Data.DataColumn columnbPromotSales;
            
            private global::System.Data.DataColumn columniPlanPolicy;
            
            private global::System.Data.DataColumn columniROPMethod;
            
            private global::System.Data.DataColumn columniBatchRule;
            
            private global::System.Data.DataColumn columnfBatchIncrement;
            
            private global::System.Data.DataColumn columniAssureProvideDays;
            
            private global::System.Data.DataColumn columniTestStyle;
            
            private global::System.Data.DataColumn columniDTMethod;
            
            private global::System.Data.DataColumn columnfDTRate;
            
            private global::System.Data.DataColumn columnfDTNum;
            
            private global::System.Data.DataColumn columncDTUnit;
            
            private global::System.Data.DataColumn columniDTStyle;
            
            private global::System.Data.DataColumn columniQTMethod;
            
            private global::System.Data.DataColumn columnPictureGUID;
            
            private global::System.Data.DataColumn columnbPlanInv;
            
            private global::System.Data.DataColumn columnbProxyForeign;
            
            private global::System.Data.DataColumn columnbATOModel;
            
            private global::System.Data.DataColumn columnbCheckItem;
            
            private global::System.Data.DataColumn columnbPTOModel;
            
            private global::System.Data.DataColumn columnbEquipment;
            
            private global::System.Data.DataColumn columncProductUnit;
            
            private global::System.Data.DataColumn columnfOrderUpLimit;
            
            private global::System.Data.DataColumn columncMassUnit;
            
            private global::System.Data.DataColumn columnfRetailPrice;
            
            private global::System.Data.DataColumn columncInvDepCode;
            
            private global::System.Data.DataColumn columniAlterAdvance;
            
            private global::System.Data.DataColumn columnfAlterBaseNum;
            
            private global::System.Data.DataColumn columncPlanMethod;
            
            private global::System.Data.DataColumn columnbMPS;
            
            private global::System.Data.DataColumn columnbROP;
            
            private global::System.Data.DataColumn columnbRePlan;
            
            private global::System.Data.DataColumn columncSRPolicy;
            
            private global::System.Data.DataColumn columnbBillUnite;
            
            private global::System.Data.DataColumn columniSupplyDay;
            
            private global::System.Data.DataColumn columnfSupplyMulti;
            
            private global::System.Data.DataColumn columnfMinSupply;
            
            private global::System.Data.DataColumn columnbCutMantissa;
            
            private global::System.Data.DataColumn columncInvPersonCode;
            
            private global::System.Data.DataColumn columniInvTfId;
            
            private global::System.Data.DataColumn columncEngineerFigNo;
            
            private global::System.Data.DataColumn columnbInTotalCost;
            
            private global::System.Data.DataColumn columniSupplyType;
            
            /// <summary>
            /// bConfigFree1 to bConfigFree10 are ten numbered fields with no gaps, and they are
            /// separate from the bFree1 to bFree10 fields above.
            /// </summary>
            private global::System.Data.DataColumn columnbConfigFree1;
            
            private global::System.Data.DataColumn columnbConfigFree2;
            
            private global::System.Data.DataColumn columnbConfigFree3;
            
            private global::System.Data.DataColumn columnbConfigFree4;
            
            private global::System.Data.DataColumn columnbConfigFree5;
            
            private global::System.Data.DataColumn columnbConfigFree6;
            
            private global::System.Data.DataColumn columnbConfigFree7;
            
            private global::System.Data.DataColumn columnbConfigFree8;
            
            private global::System.Data.DataColumn columnbConfigFree9;
            
            private global::System.Data.DataColumn columnbConfigFree10;
            
            private global::System.Data.DataColumn columniDTLevel;
            
            private global::System.Data.DataColumn columncDTAQL;
            
            private global::System.Data.DataColumn columnbPeriodDT;
            
            private global::System.Data.DataColumn columncDTPeriod;
            
            private global::System.Data.DataColumn columniBigMonth;
            
            private global::System.Data.DataColumn columniBigDay;
            
            private global::System.Data.DataColumn columniSmallMonth;
            
            private global::System.Data.DataColumn columniSmallDay;
            
            private global::System.Data.DataColumn columnbOutInvDT;
            
            private global::System.Data.DataColumn columnbBackInvDT;
            
            private global::System.Data.DataColumn columniEndDTStyle;
            
            private global::System.Data.DataColumn columnbDTWarnInv;
            
            private global::System.Data.DataColumn columnfBackTaxRate;
            
            private global::System.Data.DataColumn columncCIQCode;
            
            private global::System.Data.DataColumn columncWGroupCode;
            
            private global::System.Data.DataColumn columncWUnit;
            
            private global::System.Data.DataColumn columnfGrossW;
            
            private global::System.Data.DataColumn columncVGroupCode;
            
            private global::System.Data.DataColumn columncVUnit;
            
            private global::System.Data.DataColumn columnfLength;
            
            private global::System.Data.DataColumn columnfWidth;
            
            private global::System.Data.DataColumn columnfHeight;
            
            private global::System.Data.DataColumn columniDTUCounter;
            
            private global::System.Data.DataColumn columniDTDCounter;
            
            private global::System.Data.DataColumn columniBatchCounter;
            
            private global::System.Data.DataColumn columncShopUnit;
            
            private global::System.Data.DataColumn columncPurPersonCode;
            
            private global::System.Data.DataColumn columnbImportMedicine;
            
            private global::System.Data.DataColumn columnbFirstBusiMedicine;
            
            private global::System.Data.DataColumn columnbForeExpland;
            
            private global::System.Data.DataColumn columncInvPlanCode;
            
            private global::System.Data.DataColumn columnfConvertRate;
            
            private global::System.Data.DataColumn columndReplaceDate;
            
            private global::System.Data.DataColumn columnbInvModel;
            
            /// <summary>
            /// The last of the column fields in this class body. Each is of type DataColumn, and
            /// none is assigned in the code here.
            /// </summary>
            private global::System.Data.DataColumn columnbKCCutMantissa;
            
            /// <summary>
            /// Private delegate fields that store subscribers to the table's row notifications.
            /// Each stays null until something subscribes. Any code that invokes one must copy it
            /// to a local and test for null first, as IMDataTable.OnIMDataColumnChanged does with
            /// its handler.
            /// </summary>
            private InventoryRowChangeEventHandler inventoryRowChanged;
            
            /// <summary>
            /// Like the field above, this is null while no handler is attached. Combining handlers
            /// with += builds a multicast delegate that calls them in subscription order.
            /// </summary>
            private InventoryRowChangeEventHandler inventoryRowChanging;
            
            /// <summary>
            /// Holds subscribers for the deleted notification. It follows the same
            /// null-until-subscribed rule as the other three fields.
            /// </summary>
            private InventoryRowChangeEventHandler inventoryRowDeleted;
            
            /// <summary>
            /// Holds subscribers for the deleting notification. A handler that throws during
            /// invocation stops the handlers after it in the multicast list from running.
            /// </summary>
            private InventoryRowChangeEventHandler inventoryRowDeleting;
            
            /// <summary>
            /// Builds an empty table that is not yet in any DataSet. Inventorys.InitClass calls
            /// this and then adds the result to its Tables. A table built on its own and never
            /// added has a null DataSet property.
            /// </summary>
            public InventoryDataTable() {
                // The name is set before InitClass and before the table joins a DataSet.
                // Inventorys.InitVars finds the table by this exact string, so renaming it, for
                // example to Inventory2, would make InitVars leave the Inventory property null.
                this.TableName = "Inventory";
                // BeginInit marks the table as initializing while InitClass runs. EndInit on the
                // line after InitClass ends that state, and this order must be kept.
                this.BeginInit();
                // InitClass runs once per table object, here in the constructor, after TableName
                // is set.
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each getter returns the DataColumn object itself and not a value. Passing it to a
            /// row's indexer, as in row[table.cInvCodeColumn], reads or writes that column without
            /// a lookup by name. IMDataRow.SetValue takes a column name instead, and that name can
            /// be taken from cInvCodeColumn.ColumnName.
            /// </summary>
            public global::System.Data.DataColumn cInvCodeColumn {
                // The getters are read-only, so a caller cannot swap in a different column object.
                // Because the returned reference is the table's own column, setting properties on
                // it, such as ReadOnly, AllowDBNull or DefaultValue, changes the schema for every
                // row in the table.
                get {
                    return this.columncInvCode;
                }
            }
            
            public global::System.Data.DataColumn cInvAddCodeColumn {
                get {
                    return this.columncInvAddCode;
                }
            }
            
            public global::System.Data.DataColumn cInvNameColumn {
                get {
                    return this.columncInvName;
                }
            }
            
            public global::System.Data.DataColumn cInvStdColumn {
                get {
                    return this.columncInvStd;
                }
            }
            
            public global::System.Data.DataColumn cInvCCodeColumn {
                get {
                    return this.columncInvCCode;
                }
            }
            
            public global::System.Data.DataColumn cVenCodeColumn {
                get {
                    return this.columncVenCode;
                }
            }
            
            public global::System.Data.DataColumn cReplaceItemColumn {
                get {
                    return this.columncReplaceItem;
                }
            }
            
            public global::System.Data.DataColumn cPositionColumn {
                get {
                    return this.columncPosition;
                }
            }
            
            /// <summary>
            /// The getters from here to iTaxRateColumn follow the same pattern. Each returns its
            /// field unchanged, so all of them give null under the same conditions as the fields.
            /// </summary>
            public global::System.Data.DataColumn bSaleColumn {
                get {
                    return this.columnbSale;
                }
            }
            
            public global::System.Data.DataColumn bPurchaseColumn {
                get {
                    return this.columnbPurchase;
                }
            }
            
            public global::System.Data.DataColumn bSelfColumn {
                get {
                    return this.columnbSelf;
                }
            }
            
            public global::System.Data.DataColumn bComsumeColumn {
                get {
                    return this.columnbComsume;
                }
            }
            
            public global::System.Data.DataColumn bProducingColumn {
                get {
                    return this.columnbProducing;
                }
            }
            
            public global::System.Data.DataColumn bServiceColumn {
                get {
                    return this.columnbService;
                }
            }
            
            public global::System.Data.DataColumn bAccessaryColumn {
                get {
                    return this.columnbAccessary;
                }
            }
            
            public global::System.Data.DataColumn iTaxRateColumn {
                get {
                    return this.columniTaxRate;
                }
            }
            
            public global::System.Data.DataColumn iInvWeightColumn {
                get {
                    return this.columniInvWeight;
                }
            }
            
            public global::System.Data.DataColumn iVolumeColumn {
                get {
                    return this.columniVolume;
                }
            }
            
            public global::System.Data.DataColumn iInvRCostColumn {
                get {
                    return this.columniInvRCost;
                }
            }
            
            public global::System.Data.DataColumn iInvSPriceColumn {
                get {
                    return this.columniInvSPrice;
                }
            }
            
            public global::System.Data.DataColumn iInvSCostColumn {
                get {
                    return this.columniInvSCost;
                }
            }
            
            public global::System.Data.DataColumn iInvLSCostColumn {
                get {
                    return this.columniInvLSCost;
                }
            }
            
            public global::System.Data.DataColumn iInvNCostColumn {
                get {
                    return this.columniInvNCost;
                }
            }
            
            public global::System.Data.DataColumn iInvAdvanceColumn {
                get {
                    return this.columniInvAdvance;
                }
            }
            
            /// <summary>
            /// iInvBatchColumn and bInvBatchColumn, further down, return two different columns.
            /// Swapping them compiles without error but reads or writes the wrong column.
            /// </summary>
            public global::System.Data.DataColumn iInvBatchColumn {
                get {
                    return this.columniInvBatch;
                }
            }
            
            public global::System.Data.DataColumn iSafeNumColumn {
                get {
                    return this.columniSafeNum;
                }
            }
            
            public global::System.Data.DataColumn iTopSumColumn {
                get {
                    return this.columniTopSum;
                }
            }
            
            public global::System.Data.DataColumn iLowSumColumn {
                get {
                    return this.columniLowSum;
                }
            }
            
            public global::System.Data.DataColumn iOverStockColumn {
                get {
                    return this.columniOverStock;
                }
            }
            
            public global::System.Data.DataColumn cInvABCColumn {
                get {
                    return this.columncInvABC;
                }
            }
            
            public global::System.Data.DataColumn bInvQualityColumn {
                get {
                    return this.columnbInvQuality;
                }
            }
            
            /// <summary>
            /// Returns columnbInvBatch, not columniInvBatch, which is returned by iInvBatchColumn
            /// above.
            /// </summary>
            public global::System.Data.DataColumn bInvBatchColumn {
                get {
                    return this.columnbInvBatch;
                }
            }
            
            public global::System.Data.DataColumn bInvEntrustColumn {
                get {
                    return this.columnbInvEntrust;
                }
            }
            
            public global::System.Data.DataColumn bInvOverStockColumn {
                get {
                    return this.columnbInvOverStock;
                }
            }
            
            public global::System.Data.DataColumn dSDateColumn {
                get {
                    return this.columndSDate;
                }
            }
            
            public global::System.Data.DataColumn dEDateColumn {
                get {
                    return this.columndEDate;
                }
            }
            
            /// <summary>
            /// bFree1Column and bFree2Column are here, while bFree3Column to bFree10Column come
            /// after iInvSCost3Column. All ten return separate fields.
            /// </summary>
            public global::System.Data.DataColumn bFree1Column {
                get {
                    return this.columnbFree1;
                }
            }
            
            public global::System.Data.DataColumn bFree2Column {
                get {
                    return this.columnbFree2;
                }
            }
            
            /// <summary>
            /// The getters for cInvDefine1 to cInvDefine3 are here, and those for 4 to 16 start at
            /// cInvDefine4Column further down. This mirrors how the fields are grouped.
            /// </summary>
            public global::System.Data.DataColumn cInvDefine1Column {
                get {
                    return this.columncInvDefine1;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine2Column {
                get {
                    return this.columncInvDefine2;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine3Column {
                get {
                    return this.columncInvDefine3;
                }
            }
            
            /// <summary>
            /// Returns columnI_id. It is separate from iIdColumn, which returns columniId, although
            /// the two names differ only in case and an underscore.
            /// </summary>
            public global::System.Data.DataColumn I_idColumn {
                get {
                    return this.columnI_id;
                }
            }
            
            public global::System.Data.DataColumn bInvTypeColumn {
                get {
                    return this.columnbInvType;
                }
            }
            
            public global::System.Data.DataColumn iInvMPCostColumn {
                get {
                    return this.columniInvMPCost;
                }
            }
            
            public global::System.Data.DataColumn cQualityColumn {
                get {
                    return this.columncQuality;
                }
            }
            
            public global::System.Data.DataColumn iInvSaleCostColumn {
                get {
                    return this.columniInvSaleCost;
                }
            }
            
            public global::System.Data.DataColumn iInvSCost1Column {
                get {
                    return this.columniInvSCost1;
                }
            }
            
            public global::System.Data.DataColumn iInvSCost2Column {
                get {
                    return this.columniInvSCost2;
                }
            }
            
            public global::System.Data.DataColumn iInvSCost3Column {
                get {
                    return this.columniInvSCost3;
                }
            }
            
            public global::System.Data.DataColumn bFree3Column {
                get {
                    return this.columnbFree3;
                }
            }
            
            public global::System.Data.DataColumn bFree4Column {
                get {
                    return this.columnbFree4;
                }
            }
            
            public global::System.Data.DataColumn bFree5Column {
                get {
                    return this.columnbFree5;
                }
            }
            
            public global::System.Data.DataColumn bFree6Column {
                get {
                    return this.columnbFree6;
                }
            }
            
            public global::System.Data.DataColumn bFree7Column {
                get {
                    return this.columnbFree7;
                }
            }
            
            public global::System.Data.DataColumn bFree8Column {
                get {
                    return this.columnbFree8;
                }
            }
            
            public global::System.Data.DataColumn bFree9Column {
                get {
                    return this.columnbFree9;
                }
            }
            
            public global::System.Data.DataColumn bFree10Column {
                get {
                    return this.columnbFree10;
                }
            }
            
            public global::System.Data.DataColumn cCreatePersonColumn {
                get {
                    return this.columncCreatePerson;
                }
            }
            
            public global::System.Data.DataColumn cModifyPersonColumn {
                get {
                    return this.columncModifyPerson;
                }
            }
            
            public global::System.Data.DataColumn dModifyDateColumn {
                get {
                    return this.columndModifyDate;
                }
            }
            
            public global::System.Data.DataColumn fSubscribePointColumn {
                get {
                    return this.columnfSubscribePoint;
                }
            }
            
            public global::System.Data.DataColumn fVagQuantityColumn {
                get {
                    return this.columnfVagQuantity;
                }
            }
            
            public global::System.Data.DataColumn cValueTypeColumn {
                get {
                    return this.columncValueType;
                }
            }
            
            public global::System.Data.DataColumn bFixExchColumn {
                get {
                    return this.columnbFixExch;
                }
            }
            
            public global::System.Data.DataColumn fOutExcessColumn {
                get {
                    return this.columnfOutExcess;
                }
            }
            
            public global::System.Data.DataColumn fInExcessColumn {
                get {
                    return this.columnfInExcess;
                }
            }
            
            public global::System.Data.DataColumn iMassDateColumn {
                get {
                    return this.columniMassDate;
                }
            }
            
            public global::System.Data.DataColumn iWarnDaysColumn {
                get {
                    return this.columniWarnDays;
                }
            }
            
            public global::System.Data.DataColumn fExpensesExchColumn {
                get {
                    return this.columnfExpensesExch;
                }
            }
            
            public global::System.Data.DataColumn bTrackColumn {
                get {
                    return this.columnbTrack;
                }
            }
            
            public global::System.Data.DataColumn bSerialColumn {
                get {
                    return this.columnbSerial;
                }
            }
            
            /// <summary>
            /// bBarCodeColumn and cBarCodeColumn, two getters below, return separate columns whose
            /// names differ only in the first letter.
            /// </summary>
            public global::System.Data.DataColumn bBarCodeColumn {
                get {
                    return this.columnbBarCode;
                }
            }
            
            /// <summary>
            /// Returns columniId, the field paired with iIdColumn, not columnI_id.
            /// </summary>
            public global::System.Data.DataColumn iIdColumn {
                get {
                    return this.columniId;
                }
            }
            
            public global::System.Data.DataColumn cBarCodeColumn {
                get {
                    return this.columncBarCode;
                }
            }
            
            /// <summary>
            /// The getters for cInvDefine4 to cInvDefine16 continue the group started at
            /// cInvDefine1Column. There are sixteen getters in all, one for each numbered field.
            /// </summary>
            public global::System.Data.DataColumn cInvDefine4Column {
                get {
                    return this.columncInvDefine4;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine5Column {
                get {
                    return this.columncInvDefine5;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine6Column {
                get {
                    return this.columncInvDefine6;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine7Column {
                get {
                    return this.columncInvDefine7;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine8Column {
                get {
                    return this.columncInvDefine8;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine9Column {
                get {
                    return this.columncInvDefine9;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine10Column {
                get {
                    return this.columncInvDefine10;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine11Column {
                get {
                    return this.columncInvDefine11;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine12Column {
                get {
                    return this.columncInvDefine12;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine13Column {
                get {
                    return this.columncInvDefine13;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine14Column {
                get {
                    return this.columncInvDefine14;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine15Column {
                get {
                    return this.columncInvDefine15;
                }
            }
            
            public global::System.Data.DataColumn cInvDefine16Column {
                get {
                    return this.columncInvDefine16;
                }
            }
            
            public global::System.Data.DataColumn iGroupTypeColumn {
                get {
                    return this.columniGroupType;
                }
            }
            
            public global::System.Data.DataColumn cGroupCodeColumn {
                get {
                    return this.columncGroupCode;
                }
            }
            
            /// <summary>
            /// Six unit-code getters run in a row here, each returning its own field. Only the
            /// letters before ComUnitCode set them apart.
            /// </summary>
            public global::System.Data.DataColumn cComUnitCodeColumn {
                get {
                    return this.columncComUnitCode;
                }
            }
            
            public global::System.Data.DataColumn cAssComUnitCodeColumn {
                get {
                    return this.columncAssComUnitCode;
                }
            }
            
            public global::System.Data.DataColumn cSAComUnitCodeColumn {
                get {
                    return this.columncSAComUnitCode;
                }
            }
            
            public global::System.Data.DataColumn cPUComUnitCodeColumn {
                get {
                    return this.columncPUComUnitCode;
                }
            }
            
            public global::System.Data.DataColumn cSTComUnitCodeColumn {
                get {
                    return this.columncSTComUnitCode;
                }
            }
            
            public global::System.Data.DataColumn cCAComUnitCodeColumn {
                get {
                    return this.columncCAComUnitCode;
                }
            }
            
            /// <summary>
            /// cFrequencyColumn and iFrequencyColumn, on the next getter, return different columns
            /// whose names differ only in the first letter.
            /// </summary>
            public global::System.Data.DataColumn cFrequencyColumn {
                get {
                    return this.columncFrequency;
                }
            }
            
            public global::System.Data.DataColumn iFrequencyColumn {
                get {
                    return this.columniFrequency;
                }
            }
            
            public global::System.Data.DataColumn iDaysColumn {
                get {
                    return this.columniDays;
                }
            }
            
            public global::System.Data.DataColumn dLastDateColumn {
                get {
                    return this.columndLastDate;
                }
            }
            
            public global::System.Data.DataColumn iWastageColumn {
                get {
                    return this.columniWastage;
                }
            }
            
            public global::System.Data.DataColumn bSolitudeColumn {
                get {
                    return this.columnbSolitude;
                }
            }
            
            public global::System.Data.DataColumn cEnterpriseColumn {
                get {
                    return this.columncEnterprise;
                }
            }
            
            public global::System.Data.DataColumn cAddressColumn {
                get {
                    return this.columncAddress;
                }
            }
            
            public global::System.Data.DataColumn cFileColumn {
                get {
                    return this.columncFile;
                }
            }
            
            public global::System.Data.DataColumn cLabelColumn {
                get {
                    return this.columncLabel;
                }
            }
            
            public global::System.Data.DataColumn cCheckOutColumn {
                get {
                    return this.columncCheckOut;
                }
            }
            
            public global::System.Data.DataColumn cLicenceColumn {
                get {
                    return this.columncLicence;
                }
            }
            
            public global::System.Data.DataColumn bSpecialtiesColumn {
                get {
                    return this.columnbSpecialties;
                }
            }
            
            public global::System.Data.DataColumn cDefWareHouseColumn {
                get {
                    return this.columncDefWareHouse;
                }
            }
            
            public global::System.Data.DataColumn iHighPriceColumn {
                get {
                    return this.columniHighPrice;
                }
            }
            
            public global::System.Data.DataColumn iExpSaleRateColumn {
                get {
                    return this.columniExpSaleRate;
                }
            }
            
            public global::System.Data.DataColumn cPriceGroupColumn {
                get {
                    return this.columncPriceGroup;
                }
            }
            
            public global::System.Data.DataColumn cOfferGradeColumn {
                get {
                    return this.columncOfferGrade;
                }
            }
            
            public global::System.Data.DataColumn iOfferRateColumn {
                get {
                    return this.columniOfferRate;
                }
            }
            
            public global::System.Data.DataColumn cMonthColumn {
                get {
                    return this.columncMonth;
                }
            }
            
            public global::System.Data.DataColumn iAdvanceDateColumn {
                get {
                    return this.columniAdvanceDate;
                }
            }
            
            public global::System.Data.DataColumn cCurrencyNameColumn {
                get {
                    return this.columncCurrencyName;
                }
            }
            
            public global::System.Data.DataColumn cProduceAddressColumn {
                get {
                    return this.columncProduceAddress;
                }
            }
            
            public global::System.Data.DataColumn cProduceNationColumn {
                get {
                    return this.columncProduceNation;
                }
            }
            
            public global::System.Data.DataColumn cRegisterNoColumn {
                get {
                    return this.columncRegisterNo;
                }
            }
            
            public global::System.Data.DataColumn cEnterNoColumn {
                get {
                    return this.columncEnterNo;
                }
            }
            
            public global::System.Data.DataColumn cPackingTypeColumn {
                get {
                    return this.columncPackingType;
                }
            }
            
            public global::System.Data.DataColumn cEnglishNameColumn {
                get {
                    return this.columncEnglishName;
                }
            }
            
            public global::System.Data.DataColumn bPropertyCheckColumn {
                get {
                    return this.columnbPropertyCheck;
                }
            }
            
            public global::System.Data.DataColumn cPreparationTypeColumn {
                get {
                    return this.columncPreparationType;
                }
            }
            
            public global::System.Data.DataColumn cCommodityColumn {
                get {
                    return this.columncCommodity;
                }
            }
            
            public global::System.Data.DataColumn iRecipeBatchColumn {
                get {
                    return this.columniRecipeBatch;
                }
            }
            
            public global::System.Data.DataColumn cNotPatentNameColumn {
                get {
                    return this.columncNotPatentName;
                }
            }
            
            /// <summary>
            /// Like every getter here, this returns the field as the name stands, with no
            /// conversion or lookup.
            /// </summary>
            public global::System.Data.DataColumn pubuftsColumn {
                get {
                    return this.columnpubufts;
                }
            }
            
            public global::System.Data.DataColumn bPromotSalesColumn {
                get {
                    return this.columnbPromotSales;
                }
            }
            
            public global::System.Data.DataColumn iPlanPolicyColumn {
                get {
                    return this.columniPlanPolicy;
                }
            }
            
            public global::System.Data.DataColumn iROPMethodColumn {
                get {
                    return this.columniROPMethod;
                }
            }
            
            public global::System.Data.DataColumn iBatchRuleColumn {
                get {
                    return this.columniBatchRule;
                }
            }
            
            public global::System.Data.DataColumn fBatchIncrementColumn {
                get {
                    return this.columnfBatchIncrement;
                }
            }
            
            public global::System.Data.DataColumn iAssureProvideDaysColumn {
                get {
                    return this.columniAssureProvideDays;
                }
            }
            
            public global::System.Data.DataColumn iTestStyleColumn {
                get {
                    return this.columniTestStyle;
                }
            }
            
            /// <summary>
            /// The last column getter in this class body. It returns columniDTMethod and follows
            /// the same null-until-assigned rule as the others.
            /// </summary>
            public global::System.Data.DataColumn iDTMethodColumn {
                get {
                    return this.columniDTMethod;
                }
            }
            
            /// <summary>
            /// Browsable(false) keeps Count out of design-time property grids. It does not affect
            /// code that reads it.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Returns how many DataRow objects the Rows collection holds, which is 0 for a
                    // new or empty table. Rows marked Deleted stay in the collection until
                    // AcceptChanges. For example, a table with 3 loaded rows, one of them deleted,
                    // still reports 3, and reports 2 after AcceptChanges. A row that was added and
                    // then deleted before AcceptChanges leaves the collection at once and is not
                    // counted.
                    return this.Rows.Count;
                }
            }
            
        }
        
        public partial class InventoryRow {
            
        }
        
    }
}
