/*
 * Presents one item's schedule summary, a head row plus its detail rows, as display strings and
 * turns them into two XML payloads: a single head row and one row per detail line. Head properties
 * read HeadRow and turn a null column into an empty string. Detail properties read the row of
 * BodyData's first table picked by _CurrentDetailPropertyRow, so that cursor must be set before
 * they are read. RepareBill first copies sales-order keys from the row currently selected in
 * ParaSchema.AboveDetailData into HeadRow and fills three display columns. It then writes a
 * running balance into each detail row's CountQty, which the detail XML later sends as DCountQty.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.ToADO;


namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
	/// <summary>
	/// Abstract base whose head and detail XML builders and running-balance logic are shared by its
	/// subclasses.
	/// </summary>
	public abstract class Schedule_TotalSummary : Schedule_Total
	{
		public Schedule_TotalSummary()
		{
		}

		/// <summary>
		/// Returns an empty string when either ParaSchema or its ProjectItem is null, so building
		/// the head XML before a project is chosen still succeeds.
		/// </summary>
		public virtual string ProjectId
		{
			get
			{
                if (this.ParaSchema == null || this.ParaSchema.ProjectItem == null)
                {
					return string.Empty;
				}
				return this.ParaSchema.ProjectItem.ProjectId.ToString();
			}
		}

		public string PartId
		{
			get
			{
				if (HeadRow.IsNull("PartId"))
				{
					return string.Empty;
				}
				return HeadRow["PartId"].ToString();
			}
		}

		public string InvCode
		{
			get
			{
				if (HeadRow.IsNull("InvCode"))
				{
					return string.Empty;
				}
				return HeadRow["InvCode"].ToString();
			}
		}

		public string InvAddCode
		{
			get
			{
				if (HeadRow.IsNull("InvAddCode"))
				{
					return string.Empty;
				}
				return HeadRow["InvAddCode"].ToString();
			}
		}

		public string InvName
		{
			get
			{
				if (HeadRow.IsNull("InvName"))
				{
					return string.Empty;
				}
				return HeadRow["InvName"].ToString();
			}
		}

		public string InvStd
		{
			get
			{
				if (HeadRow.IsNull("InvStd"))
				{
					return string.Empty;
				}
				return HeadRow["InvStd"].ToString();
			}
		}

		public string ComUnitName
		{
			get
			{
				if (HeadRow.IsNull("ComUnitName"))
				{
					return string.Empty;
				}
				return HeadRow["ComUnitName"].ToString();
			}
		}

		/// <summary>
		/// Reads the InvAtt column, not InvAttr; RepareHeadData creates InvAtt and fills it with
		/// the display text of the raw InvAttr enum value.
		/// </summary>
		public string InvAttr
		{
			get
			{
				if (HeadRow.IsNull("InvAtt"))
				{
					return string.Empty;
				}
				return HeadRow["InvAtt"].ToString();
			}
		}

		public string LeadTime
		{
			get
			{
				if (HeadRow.IsNull("LeadTime"))
				{
					return string.Empty;
				}
				return HeadRow["LeadTime"].ToString();
			}
		}

		/// <summary>
		/// Reads the IsRem column as a bool and returns its display text from _GetDisplayValue
		/// rather than the raw flag.
		/// </summary>
		public string RePlan
		{
			get
			{
				if (HeadRow.IsNull("IsRem"))
				{
					return string.Empty;
				}
				return _GetDisplayValue((bool)HeadRow["IsRem"]);
            }
		}

		/// <summary>
		/// Reads the Police column; the head XML sends this value under the SRPolicy field.
		/// </summary>
		public string SRPloicy
		{
			get
			{
				if (HeadRow.IsNull("Police"))
				{
					return string.Empty;
				}
				return HeadRow["Police"].ToString();
            }
		}

		public string Period
		{
			get
			{
				if (HeadRow.IsNull("Period"))
				{
					return string.Empty;
				}
				return HeadRow["Period"].ToString();
			}
		}

		/// <summary>
		/// Set only by CalculateCountQty, to the Onhand of the first detail row; it stays zero when
		/// there is no body data or no rows. OnHand therefore returns "0", never an empty string.
		/// </summary>
		decimal __onHand;
		public string OnHand
		{
			get{return __onHand.ToString();}
		}

        public string BasEngineerFigNo
        {
            get
            {
                if (HeadRow.IsNull("BasEngineerFigNo"))
                {
                    return string.Empty;
                }
                return HeadRow["BasEngineerFigNo"].ToString();
            }
        }

        public string SafeQty
        {
            get
            {
                if (HeadRow.IsNull("SafeQty"))
                {
                    return string.Empty;
                }
                return HeadRow["SafeQty"].ToString();
            }
        }

        /// <summary>
        /// Reads the display column that RepareHeadData fills from iRounded, so it is only present
        /// after RepareBill has run.
        /// </summary>
        public string Rounded
        {
            get
            {
                if (HeadRow.IsNull("Rounded"))
                {
                    return string.Empty;
                }
                return HeadRow["Rounded"].ToString();
            }
        }

        public string VarLeadTime
        {
            get
            {
                if (HeadRow.IsNull("VarLeadTime"))
                {
                    return string.Empty;
                }
                return HeadRow["VarLeadTime"].ToString();
            }
        }

        /// <summary>
        /// Reads the display column that RepareHeadData fills from iMerge.
        /// </summary>
        public string Merge
        {
            get
            {
                if (HeadRow.IsNull("Merge"))
                {
                    return string.Empty;
                }
                return HeadRow["Merge"].ToString();
            }
        }

        public string FixQty
        {
            get
            {
                if (HeadRow.IsNull("FixQty"))
                {
                    return string.Empty;
                }
                return HeadRow["FixQty"].ToString();
            }
        }

        public string MinQty
        {
            get
            {
                if (HeadRow.IsNull("MinQty"))
                {
                    return string.Empty;
                }
                return HeadRow["MinQty"].ToString();
            }
        }

        public string MaxQty
        {
            get
            {
                if (HeadRow.IsNull("MaxQty"))
                {
                    return string.Empty;
                }
                return HeadRow["MaxQty"].ToString();
            }
        }

        public string MulQty
        {
            get
            {
                if (HeadRow.IsNull("MulQty"))
                {
                    return string.Empty;
                }
                return HeadRow["MulQty"].ToString();
            }
        }

        /// <summary>
        /// The column must hold a DateTime; it is formatted as a short date in the current culture,
        /// without the time part.
        /// </summary>
        public string SubDate
        {
            get
            {
                if (HeadRow.IsNull("SubDate"))
                {
                    return string.Empty;
                }
                return ((System.DateTime)HeadRow["SubDate"]).ToShortDateString();
            }
        }

        public string Varbase
        {
            get
            {
                if (HeadRow.IsNull("VarBase"))
                {
                    return string.Empty;
                }
                return HeadRow["VarBase"].ToString();
            }
        }

        /// <summary>
        /// For example, index 3 reads column InvFree_3, while 0 or 11 returns an empty string
        /// without touching HeadRow.
        /// </summary>
        public string GetInvFree(int index)
        { 
            //index范围只能是1~10
            if (index > 10 || index < 1)
            {
                return string.Empty;
            }
            string sColumnName = "InvFree_" + index.ToString();
            if (HeadRow.IsNull(sColumnName))
            {
                return string.Empty;
            }
            return HeadRow[sColumnName].ToString();
        }

        /// <summary>
        /// For example, index 16 reads InvDefine_16, while 17 returns an empty string without
        /// touching HeadRow.
        /// </summary>
        public string GetInvDefine(int index)
        {
            //index范围只能是1~16
            if (index > 16 || index < 1)
            {
                return string.Empty;
            }
            string sColumnName = "InvDefine_" + index.ToString();
            if (HeadRow.IsNull(sColumnName))
            {
                return string.Empty;
            }
            return HeadRow[sColumnName].ToString();
        }

		#region override methods
		/// <summary>
		/// The row of the first body table at _CurrentDetailPropertyRow; every __detail property
		/// reads through it, so the cursor must point to an existing row first.
		/// </summary>
		protected DataRow _dsRow
		{
			get	{ return BodyData.Tables[0].Rows[_CurrentDetailPropertyRow];}
		}

		protected string __detailDSoType
		{
			get
			{
			    if(object.Equals(BodyData, null) || IsDBNull("SoType")) {return string.Empty;}

				return _dsRow["SoType"].ToString();
			}
		}

		protected string __detailDSoDId
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("SoDId")) { return string.Empty; }

				return _dsRow["SoDId"].ToString();
			}
		}

		protected string __detailDSoCode
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("SoCode")) { return string.Empty; }

				return _dsRow["SoCode"].ToString();
			}
		}

		/// <summary>
		/// A sequence of zero is shown blank, the same as a null one; the test compares the text
		/// form with "0".
		/// </summary>
		protected string __detailDSoSeq
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("SoSeq") || _dsRow["SoSeq"].ToString().Equals("0")) { return string.Empty; }

				return _dsRow["SoSeq"].ToString();
			}
		}

		protected string __detailDSDate
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("StartDate")) { return string.Empty; }

				return _dsRow["StartDate"].ToString();
			}
		}

		protected string __detailDEDate
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("EndDate")) { return string.Empty; }

				return _dsRow["EndDate"].ToString();
			}
		}

		protected string __detailDCountQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsDBNull("CountQty")) { return string.Empty; }

				return _dsRow["CountQty"].ToString();
			}
		}

		/// <summary>
		/// This and the quantity properties below show zero as blank. They expect a decimal value,
		/// since IsZero casts the column without a null check.
		/// </summary>
		protected string __detailDOrdQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("SODemand")) { return string.Empty; }

				return _dsRow["SODemand"].ToString();
			}
		}

		protected string __detailDForeQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("FODemand")) { return string.Empty; }

				return _dsRow["FODemand"].ToString();
			}
		}

		protected string __detailDRelQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("DependentDemand")) { return string.Empty; }

				return _dsRow["DependentDemand"].ToString();
			}
		}

		protected string __detailDPurQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("POSupply")) { return string.Empty; }

				return _dsRow["POSupply"].ToString();
			}
		}

		protected string __detailDSubQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("SUBSupply")) { return string.Empty; }

				return _dsRow["SUBSupply"].ToString();
			}
		}

		protected string __detailDMomQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("MOSupply")) { return string.Empty; }

				return _dsRow["MOSupply"].ToString();
			}
		}

		protected string __detailDPlanQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("PlanSupply")) { return string.Empty; }

				return _dsRow["PlanSupply"].ToString();
			}
		}

		protected string __detailDReplaceQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("ReplaceQty")) { return string.Empty; }

				return _dsRow["ReplaceQty"].ToString();
			}
		}

		protected string __detailDOnhandQty
		{
			get
			{
                if (object.Equals(BodyData, null) || IsZero("Onhand")) { return string.Empty; }

				return _dsRow["Onhand"].ToString();
			}
		}

		/// <summary>
		/// Always returns true. When HeadRow is null it still sets the schema name and returns an
		/// empty payload, so callers get an empty head instead of an error.
		/// </summary>
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
            schemaName = "MP04003Head_Detail";
			
			//防止主子表合并修改中的此类错误：数据不存在时、要传试单结构时、要加行时
            if (object.Equals(HeadRow, null))
			{
                dataXml = string.Empty;
				return true;
			}

            XmlDataCreator xmlds = new XmlDataCreator();

            xmlds.NewDataRow();
            // Some XML field names differ from the properties feeding them: LeadTime goes to
            // InvAdvance, Period to SupplyDay and SRPloicy to SRPolicy.
            xmlds.AddData("InvCode", InvCode);
            xmlds.AddData("ProjectId", ProjectId);
            xmlds.AddData("PartId", HeadRow["PartId"].ToString());
            xmlds.AddData("InvName", InvName);
            xmlds.AddData("InvAddCode", InvAddCode);
            xmlds.AddData("InvStd", InvStd);
            // Writes InvFree_1 to InvFree_10 in order; a missing or null column becomes an empty
            // field.
            for (int i = 1; i <= 10; i++)
            {
                xmlds.AddData("InvFree_" + i, GetInvFree(i) );
            }
            xmlds.AddData("ComUnitName", ComUnitName);
            xmlds.AddData("InvAttr", InvAttr);
            xmlds.AddData("InvAdvance", LeadTime);
            xmlds.AddData("RePlan", RePlan);
            xmlds.AddData("SRPolicy", SRPloicy);
            xmlds.AddData("SupplyDay", Period);
            // Writes InvDefine_1 to InvDefine_16 in order, within the range GetInvDefine accepts.
            for (int i = 1; i <= 16; i++)
            {
                xmlds.AddData("InvDefine_" + i, GetInvDefine(i));
            }
            xmlds.AddData("SafeQty",SafeQty);			
			xmlds.AddData("Rounded",Rounded);
			xmlds.AddData("VarLeadTime",VarLeadTime);
            xmlds.AddData("FixQty", FixQty);
            xmlds.AddData("MinQty", MinQty);
            xmlds.AddData("MulQty", MulQty);
			xmlds.AddData("SubDate",SubDate);
			xmlds.AddData("Merge",Merge);
            xmlds.AddData("OnHand", OnHand);
            xmlds.AddData("VarBase", Varbase);
            xmlds.AddData("MaxQty", MaxQty);
            xmlds.AddData("BasEngineerFigNo", BasEngineerFigNo);
            xmlds.AddData("editprop", string.Empty);
            xmlds.EndDataRow();

            dataXml = xmlds.PushData();

			return true;
		}

		/// <summary>
		/// Emits one XML row per detail row, in table order. With no body data it returns true and
		/// an empty payload.
		/// </summary>
		protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
            schemaName = "MP04003Detail_Total";
			
			//防止主子表合并修改中的此类错误：数据不存在时、要传试单结构时、要加行时
			if(object.Equals(BodyData, null)) 
			{
                dataXml = string.Empty;
				return true;
			}	

			XmlDataCreator xmlds = new XmlDataCreator();

            int iRowCount = BodyData.Tables[0].Rows.Count;
			for(int i=0; i<iRowCount ;i++)
			{
				// Moves the shared cursor before any __detail property is read, because they all
				// read _dsRow. After the loop the cursor stays on the last row.
				_CurrentDetailPropertyRow = i;
				xmlds.NewDataRow();
				xmlds.AddData("DSoType",__detailDSoType);	
				xmlds.AddData("DSoCode",__detailDSoCode);	
				xmlds.AddData("DSoSeq",__detailDSoSeq);	
				xmlds.AddData("DSoDId",__detailDSoDId);	
				xmlds.AddData("DSDate",__detailDSDate);	
				xmlds.AddData("DEDate",__detailDEDate);	
				xmlds.AddData("DOrdQty",__detailDOrdQty);	
				xmlds.AddData("DForeQty",__detailDForeQty);	
				xmlds.AddData("DRelQty",__detailDRelQty);	
				xmlds.AddData("DPurQty",__detailDPurQty);	
				xmlds.AddData("DSubQty",__detailDSubQty);		
				xmlds.AddData("DMomQty",__detailDMomQty);	
				xmlds.AddData("DPlanQty",__detailDPlanQty);
				// CountQty holds the running balance that CalculateCountQty wrote during
				// RepareBill.
				xmlds.AddData("DCountQty",__detailDCountQty);
				xmlds.AddData("DOnhandQty",__detailDOnhandQty);
				xmlds.AddData("DReplQty",__detailDReplaceQty);
				xmlds.AddData("editprop",string.Empty);	
				xmlds.EndDataRow();
			}
            dataXml = xmlds.PushData();
			return true;
		}
		#endregion
		#region others
        /// <summary>
        /// Head preparation comes first, then the running balance that fills each detail row's
        /// CountQty.
        /// </summary>
        protected override void RepareBill()
        {
            RepareHeadData();
            CalculateCountQty();
        }

        /// <summary>
        /// Needs a selected row in ParaSchema.AboveDetailData; that row supplies the sales-order
        /// keys copied into HeadRow.
        /// </summary>
        private void RepareHeadData()
        {
            DataRow parentRow = ParaSchema.AboveDetailData[ParaSchema.AboveDetailCurrentRowIndex].Row;
            HeadRow["SoCode"] = parentRow["SoCode"];
            HeadRow["SoSeq"] = parentRow["SoSeq"];
            HeadRow["SoDId"] = parentRow["SoDId"]; 
            HeadRow["SoType"] = parentRow["SoType"];

            // The display columns are added only when missing, so a repeated call does not try to
            // add the same column twice, which DataColumnCollection rejects.
            if (!HeadRow.Table.Columns.Contains("InvAtt"))
            {
                HeadRow.Table.Columns.Add("InvAtt", typeof(string));
            }
             if (!HeadRow.Table.Columns.Contains("Rounded"))
            {
                HeadRow.Table.Columns.Add("Rounded", typeof(string));
            }
            if (!HeadRow.Table.Columns.Contains("Merge"))
            {
                HeadRow.Table.Columns.Add("Merge", typeof(string));
            }

            // Turns the raw enum and flags into display text. iMerge goes through
            // Convert.ToBoolean, so a numeric 0 or 1 also works, while iRounded must already hold
            // a bool.
            HeadRow["InvAtt"] = _GetDisplayValue((EnumPartType)HeadRow["InvAttr"]);
			HeadRow["Rounded"] =_GetDisplayValue( (bool)HeadRow["iRounded"]);
			HeadRow["Merge"] = _GetDisplayValue(Convert.ToBoolean(HeadRow["iMerge"]));
        }

        //计算本次需求总和
        private void CalculateCountQty()
        {
            // Reset first so OnHand never keeps the value from an earlier call.
            __onHand = 0;
            if (BodyData == null) { return; }

            byte bSoType = 0;
            string sSoCode = string.Empty;
            int iSoSeq = 0;
            decimal decTotal = 0;
            decimal decValue = 0;

            // Each run of consecutive rows with the same SoType, SoCode and SoSeq starts from that
            // run's first Onhand, then adds each row's supply minus demand. Example: Onhand 100,
            // POSupply 20 and SODemand 50 give 70; the next row of the same order with PlanSupply
            // 10 and DependentDemand 30 gives 50; a row of a new order with Onhand 40 and SODemand
            // 5 gives 35.
            for (int i = 0; i < BodyData.Tables[0].Rows.Count; i++)
            {
                DataRow dr = BodyData.Tables[0].Rows[i];
                // Row 0 always starts a run, because the initial keys (0, empty string, 0) could
                // otherwise match the first row. An order that reappears after a different one
                // starts again from its own Onhand.
                if (i == 0 || !IsSameSoOrder(dr, bSoType, sSoCode, iSoSeq))
                {
                    bSoType = Convert.ToByte(dr["SoType"]);
                    sSoCode = (string)dr["SoCode"];
                    iSoSeq = (int)dr["SoSeq"];
                    decTotal = (decimal)dr["Onhand"];
                    // Only the first row's Onhand becomes the head OnHand value.
                    if (i == 0) { __onHand = decTotal; }
                }
                decValue = CalculateRowCountQty(dr);
                decTotal += decValue;
                BodyData.Tables[0].Rows[i]["CountQty"] = decTotal;
            }
        }

        /// <summary>
        /// True only when all three keys match and the row is not null. The casts require SoCode to
        /// be a string and SoSeq an int.
        /// </summary>
        private bool IsSameSoOrder(DataRow dr, byte bSoType, string sSoCode, int iSoSeq)
        {
            if (dr != null 
                && Convert.ToByte(dr["SoType"]) == bSoType
                && (string)dr["SoCode"] == sSoCode
                && (int)dr["SoSeq"] == iSoSeq
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null columns count as zero here, unlike in the display properties. The result is
        /// negative when demand exceeds supply, for example supply 15 against demand 40 gives -25.
        /// </summary>
        private decimal CalculateRowCountQty(DataRow dr)
        {
            decimal decSupply = 0;
            if (!dr.IsNull("POSupply")){decSupply += (decimal)dr["POSupply"];}
            if (!dr.IsNull("SUBSupply")) { decSupply += (decimal)dr["SUBSupply"]; }
            if (!dr.IsNull("MOSupply")) { decSupply += (decimal)dr["MOSupply"]; }
            if (!dr.IsNull("PlanSupply")) { decSupply += (decimal)dr["PlanSupply"]; }
            if (!dr.IsNull("ReplaceQty")) { decSupply += (decimal)dr["ReplaceQty"]; }
            decimal decDemand = 0;
            if (!dr.IsNull("SODemand")) { decDemand += (decimal)dr["SODemand"]; }
            if (!dr.IsNull("FODemand")) { decDemand += (decimal)dr["FODemand"]; }
            if (!dr.IsNull("DependentDemand")) { decDemand += (decimal)dr["DependentDemand"]; }
            return decSupply - decDemand;
        }   
		#endregion
		#region Helpers
		/// <summary>
		/// Checks the column on the current cursor row, not on HeadRow.
		/// </summary>
		private bool IsDBNull(string CurrentColumnName)
		{
            return _dsRow.IsNull(CurrentColumnName);
		}

		/// <summary>
		/// Casts the cell to decimal before comparing, so the column must hold a decimal value.
		/// </summary>
		private bool IsZero(string CurrentColumnName)
		{
            return (decimal)this._dsRow[CurrentColumnName] == 0;
		}
		#endregion

		#region IDataEntry members

		/// <summary>
		/// Always returns UpdateOnly for this summary.
		/// </summary>
		public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired
		{
			get{return EnumRequirmentOfEntryData.UpdateOnly;}
		}
		#endregion
	}
}
