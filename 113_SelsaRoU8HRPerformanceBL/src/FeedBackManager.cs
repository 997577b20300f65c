/*
 * Persists FeedBackItem objects to the HR_PF_FEEDBACK table through TableRecordAccesser. Add and
 * Update copy every field the item lists in GetAttribNameList into a BaseRecordItem keyed by field
 * code. GetBussinessItem goes the other way: it loads a record by its key and sets each non-null
 * field onto a new item, re-reading the hrts stamp as text with a separate query. Remove works by
 * key, and ChildCount counts the rows that DataRange selects.
 */
using System;
using System.Runtime.InteropServices;

using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataType;

using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using  SelsaRo.U8.HR.Performance.TableSchema ;



using SelsaRo.U8.HR.Common ;



namespace SelsaRo.U8.HR.Performance.BL
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class FeedBackManager: BaseCollectionManager
	{
		
		/// <summary>
		/// Starts as an empty SQLEntity. The DataRange setter can replace it, and ChildCount reads
		/// it.
		/// </summary>
		private SQLEntity _DataRange=new SQLEntity();

	

	

		public FeedBackManager() : base()
		{
			
		}
		

		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
            ExtendFieldName fn;
			ResultInfo ri=new ResultInfo();
			ri.ISSuccess=true;
			PersistBroker pb=new PersistBroker();			
			BaseRecordItem br=new BaseRecordItem() ;
			
			// GetAttribNameList is called again on each pass. Each value is copied as-is,
			// including null ones.
			for(int i=0;i<NewObject.GetAttribNameList().Count;i++)
			{
                fn = (ExtendFieldName)NewObject.GetAttribNameList()[i];
				ExtendDataType ed=NewObject.GetAttrib(fn.FieldCode) ;
				br.SetFieldValue(fn.FieldCode,ed);
			}
			
			br.TableCode=Table.HR_PF_FEEDBACK.TableName;
			// The accessor's ResultInfo replaces the one built above and is what the caller
			// receives.
			ri=TableRecordAccesser.Add(br);			
			return ri;
		}

		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			ResultInfo ri=new ResultInfo();
			ri.ISSuccess=true;
		
			return ri;
		}
		public override BaseBussinessItem GetDefaultItem()
		{
            FeedBackItem o = new FeedBackItem();
            // Field defaults are filled from the table schema by the base class.
            base.GetDefaultItemFromSchema(Table.HR_PF_FEEDBACK.TableName, o);
			return o;		
		}	

		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			
			ADODB.Recordset rec;
			PersistBroker pb=new PersistBroker();
			object ss;
			// A null reference returns null. A GuidEX holding a null value returns an empty item
			// with no fields set.
			if(ObjectID==null)
				return null;
            // Loads the table's schema record; the return value is not used here.
            TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_FeedBack");


            FeedBackItem NewObject = new FeedBackItem();
			if(!ObjectID.IsNull)
			{    
				BaseRecordItem br=TableRecordAccesser.GetRecordItem("hr_pf_FeedBack",ObjectID);
				for(int i=0;i<NewObject.GetAttribNameList().Count;i++)
				{
                    ExtendFieldName fn = (ExtendFieldName)NewObject.GetAttribNameList()[i];
					ExtendDataType ed=br.GetFieldValue(fn.FieldCode) ;
					// The hrts value is not taken from the record item. Its text comes from a
					// query that converts it to money and then to char, and that string replaces
					// the field's Value.
					if(fn.FieldCode.ToLower()=="hrts") 
					{
						if(ed!=null)
						{
					
							rec=pb.Query("select convert(char,convert(money,hrts),2) as stamp from "+"hr_pf_FeedBack"
								+ " where PK_"+"hr_pf_FeedBack"+" = '"+ObjectID.Value.ToString().Replace("'", "''")+"'");
            				
							// True unless EOF and BOF are both set, which means the recordset has
							// at least one row.
							if(!rec.EOF || !rec.BOF)
							{
								ss=rec.get_Collect("stamp");						

								ed.Value=ss.ToString().Trim();
								NewObject.SetAttrib(fn.FieldCode,ed);

							}
							rec.Close();
						}
					}
					else
						if(ed!=null) NewObject.SetAttrib(fn.FieldCode,ed);			
                }
            }
			return NewObject ;
		}

		
		public override ResultInfo Remove(string ObjectGUID)
		{
			ResultInfo ri=new ResultInfo();
			ri.ISSuccess=true;
			try
			{
				PersistBroker pb=new PersistBroker();				
				// Any exception from building the GuidEX or removing the record becomes a failed
				// ResultInfo carrying the message, instead of propagating.
				ri=TableRecordAccesser.Remove(Table.HR_PF_FEEDBACK.TableName,new GuidEX(ObjectGUID));
			}
			catch(System.Exception ex)
			{
				ri.ISSuccess=false;
				ri.ErrorMessage=ex.Message;			
			}
			return ri;
        }

        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            return Remove(NewObject.ObjectGUID.Value);
        }

        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
            ExtendFieldName fn;
			ResultInfo ri=new ResultInfo();
			ri.ISSuccess=true;
			PersistBroker pb=new PersistBroker();			
			BaseRecordItem br;

			// The stored record is fetched first, so the item's fields overwrite the existing row
			// instead of building a new one.
			br=TableRecordAccesser.GetRecordItem(Table.HR_PF_FEEDBACK.TableName,ModifyedObject.ObjectGUID);
			for(int i=0;i<ModifyedObject.GetAttribNameList().Count;i++)
			{
                fn = (ExtendFieldName)ModifyedObject.GetAttribNameList()[i];
				ExtendDataType ed=ModifyedObject.GetAttrib(fn.FieldCode) ;
				br.SetFieldValue(fn.FieldCode,ed);

			}
			ri=TableRecordAccesser.Update(br);					
			return ri;
			
			
		}

		public override int ChildCount
		{
			get
			{
				PersistBroker pb=new PersistBroker();
				// Runs the DataRange select on every read and returns that recordset's
				// RecordCount.
				return pb.Query(this.DataRange.SelectString).RecordCount;				
			}
		}

        public override SelsaRo.U8.HR.Common.DataAccessLayer.SQLEntity DataRange
        {
            get { return _DataRange; }
            set { _DataRange = value; }
        }
	}
}
