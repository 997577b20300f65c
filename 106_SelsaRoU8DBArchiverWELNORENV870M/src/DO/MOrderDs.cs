/*
 * Builds an in-memory, strongly typed data set of seventeen tables joined into one parent–child
 * tree. mom_order is the root, keyed by MoId, and mom_orderdetail sits under it; further tables
 * hang off mom_orderdetail, mom_moallocate, sfc_morouting, sfc_moroutingdetail and the
 * sfc_workhrnote chain. InitClass must create and add every table before it wires the seventeen
 * cascading foreign keys and seventeen navigation relations, because both refer to columns of
 * tables already in the set. SchemaChanged calls InitVars when it gets a remove notification.
 * GetTypedDataSetSchema adds the set's XML schema to a schema set unless a matching one is already
 * there.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        /// Sets the set-level options first, then creates and adds all tables, then adds one
        /// foreign key per parent–child link, then adds one relation per link. Each constraint and
        /// relation names columns of two tables, and both tables must already belong to this
        /// DataSet, so the tables must be added first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML.
            this.DataSetName = "MOrderDs";
            this.Prefix = "";
            // The XML namespace given here is also the namespace that GetTypedDataSetSchema puts
            // on its xs:any wildcard through ds.Namespace.
            this.Namespace = "http://tempuri.org/SelsaRo.U8.DBArchiver.WELNOREN.xsd";
            // Tables added below take this culture unless their own Locale differs, which is what
            // the copy constructor of mom_morderDataTable checks. The culture governs string
            // comparison and sorting in Select, filters and expressions.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With constraints enforced, adding a child row whose non-null key has no matching
            // parent row throws. Loaders must therefore fill parents first, for example mom_order
            // before mom_orderdetail before mom_morder, or switch this off during the load.
            this.EnforceConstraints = true;
            // Binary and XML serialization carry the full schema with the data, so a reader can
            // rebuild the tables without this class.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Table creation order does not matter for the links, but every table must exist
            // before the constraints that follow. Each field such as tablemom_morder keeps a typed
            // reference to the instance added to base.Tables.
            this.tablemom_morder = new mom_morderDataTable();
            base.Tables.Add(this.tablemom_morder);
            this.tablemom_order = new mom_orderDataTable();
            base.Tables.Add(this.tablemom_order);
            this.tablemom_orderdetail = new mom_orderdetailDataTable();
            base.Tables.Add(this.tablemom_orderdetail);
            this.tablemom_mormk = new mom_mormkDataTable();
            base.Tables.Add(this.tablemom_mormk);
            this.tablemom_moallocate = new mom_moallocateDataTable();
            base.Tables.Add(this.tablemom_moallocate);
            this.tablemom_moallocatesub = new mom_moallocatesubDataTable();
            base.Tables.Add(this.tablemom_moallocatesub);
            this.tablesfc_optransform = new sfc_optransformDataTable();
            base.Tables.Add(this.tablesfc_optransform);
            this.tablesfc_morouting = new sfc_moroutingDataTable();
            base.Tables.Add(this.tablesfc_morouting);
            this.tablesfc_moroutingdetail = new sfc_moroutingdetailDataTable();
            base.Tables.Add(this.tablesfc_moroutingdetail);
            this.tablesfc_moroutinginsp = new sfc_moroutinginspDataTable();
            base.Tables.Add(this.tablesfc_moroutinginsp);
            this.tablesfc_moroutingres = new sfc_moroutingresDataTable();
            base.Tables.Add(this.tablesfc_moroutingres);
            this.tablesfc_moroutingshift = new sfc_moroutingshiftDataTable();
            base.Tables.Add(this.tablesfc_moroutingshift);
            this.tablesfc_workhrnote = new sfc_workhrnoteDataTable();
            base.Tables.Add(this.tablesfc_workhrnote);
            this.tablesfc_workhrnotesum = new sfc_workhrnotesumDataTable();
            base.Tables.Add(this.tablesfc_workhrnotesum);
            this.tablesfc_workhrnotereason = new sfc_workhrnotereasonDataTable();
            base.Tables.Add(this.tablesfc_workhrnotereason);
            this.tablesfc_workhrnotedetail = new sfc_workhrnotedetailDataTable();
            base.Tables.Add(this.tablesfc_workhrnotedetail);
            this.tablemom_remorder = new mom_remorderDataTable();
            base.Tables.Add(this.tablemom_remorder);
            // Despite the name order, the parent side is mom_orderdetail.MoDId and the child side
            // is mom_morder.MoDId. The ForeignKeyConstraint constructor takes parent columns
            // first, then child columns.
            global::System.Data.ForeignKeyConstraint fkc0;
            fkc0 = new global::System.Data.ForeignKeyConstraint("mom_orderdetailmom_morder", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_morder.MoDIdColumn});
            // Each foreign key is added to the child table's Constraints, here mom_morder, since
            // the child rows are the ones checked against the parent.
            this.tablemom_morder.Constraints.Add(fkc0);
            // With AcceptRejectRule None, AcceptChanges or RejectChanges on a mom_orderdetail row
            // does not ripple to its mom_morder rows. Each table's changes must be accepted or
            // rejected on their own.
            fkc0.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting a mom_orderdetail row also deletes the mom_morder rows with the same MoDId.
            // The same cascade rule is set on every link below.
            fkc0.DeleteRule = global::System.Data.Rule.Cascade;
            // Changing a mom_orderdetail row's MoDId from 5 to 7 rewrites MoDId from 5 to 7 in
            // every mom_morder row that pointed at it.
            fkc0.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc1;
            // Links mom_order.MoId to mom_orderdetail.MoId. Because every link cascades, deleting
            // one mom_order row removes its detail rows and, through them, the related mom_morder,
            // mom_mormk, mom_moallocate, mom_moallocatesub and mom_remorder rows.
            fkc1 = new global::System.Data.ForeignKeyConstraint("mom_ordermom_orderdetail", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoIdColumn});
            this.tablemom_orderdetail.Constraints.Add(fkc1);
            fkc1.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc1.DeleteRule = global::System.Data.Rule.Cascade;
            fkc1.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc2;
            // mom_mormk, mom_moallocate and mom_remorder each hang off mom_orderdetail by MoDId,
            // just as mom_morder does.
            fkc2 = new global::System.Data.ForeignKeyConstraint("mom_orderdetailmom_mormk", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_mormk.MoDIdColumn});
            this.tablemom_mormk.Constraints.Add(fkc2);
            fkc2.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc2.DeleteRule = global::System.Data.Rule.Cascade;
            fkc2.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc3;
            fkc3 = new global::System.Data.ForeignKeyConstraint("mom_orderdetailmom_moallocate", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_moallocate.MoDIdColumn});
            this.tablemom_moallocate.Constraints.Add(fkc3);
            fkc3.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc3.DeleteRule = global::System.Data.Rule.Cascade;
            fkc3.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc4;
            // This is the only link keyed by AllocateId, and it makes mom_moallocatesub a
            // grandchild of mom_orderdetail through mom_moallocate.
            fkc4 = new global::System.Data.ForeignKeyConstraint("mom_moallocatemom_moallocatesub", new global::System.Data.DataColumn[] {
                        this.tablemom_moallocate.AllocateIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_moallocatesub.AllocateIdColumn});
            this.tablemom_moallocatesub.Constraints.Add(fkc4);
            fkc4.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc4.DeleteRule = global::System.Data.Rule.Cascade;
            fkc4.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc5;
            // mom_order.MoId is also the parent key for sfc_optransform, sfc_morouting and
            // sfc_workhrnote. Deleting a mom_order row therefore clears those three branches as
            // well as the mom_orderdetail branch.
            fkc5 = new global::System.Data.ForeignKeyConstraint("mom_ordersfc_optransform", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_optransform.MoIdColumn});
            this.tablesfc_optransform.Constraints.Add(fkc5);
            fkc5.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc5.DeleteRule = global::System.Data.Rule.Cascade;
            fkc5.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc6;
            fkc6 = new global::System.Data.ForeignKeyConstraint("mom_ordersfc_morouting", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_morouting.MoIdColumn});
            this.tablesfc_morouting.Constraints.Add(fkc6);
            fkc6.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc6.DeleteRule = global::System.Data.Rule.Cascade;
            fkc6.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc7;
            // The routing branch runs sfc_morouting to sfc_moroutingdetail by MoRoutingId.
            // sfc_moroutingdetail then feeds sfc_moroutinginsp, sfc_moroutingres and
            // sfc_moroutingshift by MoRoutingDId.
            fkc7 = new global::System.Data.ForeignKeyConstraint("sfc_moroutingsfc_moroutingdetail", new global::System.Data.DataColumn[] {
                        this.tablesfc_morouting.MoRoutingIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingIdColumn});
            this.tablesfc_moroutingdetail.Constraints.Add(fkc7);
            fkc7.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc7.DeleteRule = global::System.Data.Rule.Cascade;
            fkc7.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc8;
            // sfc_moroutinginsp gets two foreign keys from the same parent column, MoRoutingDId of
            // sfc_moroutingdetail. One checks child column MoRoutingDId_0 and the other checks
            // MoRoutingDId, so each non-null value in either column must exist as a detail key.
            fkc8 = new global::System.Data.ForeignKeyConstraint("sfc_moroutingdetail_sfc_moroutinginsp", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutinginsp.MoRoutingDId_0Column});
            this.tablesfc_moroutinginsp.Constraints.Add(fkc8);
            fkc8.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc8.DeleteRule = global::System.Data.Rule.Cascade;
            fkc8.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc9;
            // This second key on sfc_moroutinginsp targets MoRoutingDId. A delete of a detail row
            // cascades through both keys and removes insp rows that match on either column.
            fkc9 = new global::System.Data.ForeignKeyConstraint("sfc_moroutingdetailsfc_moroutinginsp", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutinginsp.MoRoutingDIdColumn});
            this.tablesfc_moroutinginsp.Constraints.Add(fkc9);
            fkc9.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc9.DeleteRule = global::System.Data.Rule.Cascade;
            fkc9.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc10;
            fkc10 = new global::System.Data.ForeignKeyConstraint("sfc_moroutingdetailsfc_moroutingres", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingres.MoRoutingDIdColumn});
            this.tablesfc_moroutingres.Constraints.Add(fkc10);
            fkc10.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc10.DeleteRule = global::System.Data.Rule.Cascade;
            fkc10.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc11;
            fkc11 = new global::System.Data.ForeignKeyConstraint("sfc_moroutingdetailsfc_moroutingshift", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingshift.MoRoutingDIdColumn});
            this.tablesfc_moroutingshift.Constraints.Add(fkc11);
            fkc11.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc11.DeleteRule = global::System.Data.Rule.Cascade;
            fkc11.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc12;
            // The work-hour branch runs in four levels: sfc_workhrnote by MoId, then
            // sfc_workhrnotesum by WorkHrId, then sfc_workhrnotereason by WorkHrSumId, then
            // sfc_workhrnotedetail by WorkHrReasonDId.
            fkc12 = new global::System.Data.ForeignKeyConstraint("mom_ordersfc_workhrnote", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnote.MoIdColumn});
            this.tablesfc_workhrnote.Constraints.Add(fkc12);
            fkc12.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc12.DeleteRule = global::System.Data.Rule.Cascade;
            fkc12.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc13;
            fkc13 = new global::System.Data.ForeignKeyConstraint("sfc_workhrnotesfc_workhrnotesum", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnote.WorkHrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotesum.WorkHrIdColumn});
            this.tablesfc_workhrnotesum.Constraints.Add(fkc13);
            fkc13.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc13.DeleteRule = global::System.Data.Rule.Cascade;
            fkc13.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc14;
            fkc14 = new global::System.Data.ForeignKeyConstraint("sfc_workhrnotesumsfc_workhrnotereason", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotesum.WorkHrSumIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotereason.WorkHrSumIdColumn});
            this.tablesfc_workhrnotereason.Constraints.Add(fkc14);
            fkc14.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc14.DeleteRule = global::System.Data.Rule.Cascade;
            fkc14.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc15;
            fkc15 = new global::System.Data.ForeignKeyConstraint("sfc_workhrnotereasonsfc_workhrnotedetail", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn});
            this.tablesfc_workhrnotedetail.Constraints.Add(fkc15);
            fkc15.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc15.DeleteRule = global::System.Data.Rule.Cascade;
            fkc15.UpdateRule = global::System.Data.Rule.Cascade;
            global::System.Data.ForeignKeyConstraint fkc16;
            // The last link gives mom_remorder the same MoDId parent as mom_morder. This completes
            // the seventeenth foreign key, one for each relation added below.
            fkc16 = new global::System.Data.ForeignKeyConstraint("mom_orderdetail_mom_remorder", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_remorder.MoDIdColumn});
            this.tablemom_remorder.Constraints.Add(fkc16);
            fkc16.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc16.DeleteRule = global::System.Data.Rule.Cascade;
            fkc16.UpdateRule = global::System.Data.Rule.Cascade;
            // Relations are built with createConstraints false because the matching foreign keys
            // already exist above. They only add navigation, such as GetChildRows and
            // GetParentRow, between the same column pairs.
            this.relationmom_orderdetailmom_morder = new global::System.Data.DataRelation("mom_orderdetailmom_morder", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_morder.MoDIdColumn}, false);
            this.Relations.Add(this.relationmom_orderdetailmom_morder);
            // Each relation reuses the name of its foreign key, so a relation and its constraint
            // can be matched by name.
            this.relationmom_ordermom_orderdetail = new global::System.Data.DataRelation("mom_ordermom_orderdetail", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoIdColumn}, false);
            this.Relations.Add(this.relationmom_ordermom_orderdetail);
            this.relationmom_orderdetailmom_mormk = new global::System.Data.DataRelation("mom_orderdetailmom_mormk", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_mormk.MoDIdColumn}, false);
            this.Relations.Add(this.relationmom_orderdetailmom_mormk);
            this.relationmom_orderdetailmom_moallocate = new global::System.Data.DataRelation("mom_orderdetailmom_moallocate", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_moallocate.MoDIdColumn}, false);
            this.Relations.Add(this.relationmom_orderdetailmom_moallocate);
            this.relationmom_moallocatemom_moallocatesub = new global::System.Data.DataRelation("mom_moallocatemom_moallocatesub", new global::System.Data.DataColumn[] {
                        this.tablemom_moallocate.AllocateIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_moallocatesub.AllocateIdColumn}, false);
            this.Relations.Add(this.relationmom_moallocatemom_moallocatesub);
            this.relationmom_ordersfc_optransform = new global::System.Data.DataRelation("mom_ordersfc_optransform", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_optransform.MoIdColumn}, false);
            this.Relations.Add(this.relationmom_ordersfc_optransform);
            this.relationmom_ordersfc_morouting = new global::System.Data.DataRelation("mom_ordersfc_morouting", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_morouting.MoIdColumn}, false);
            this.Relations.Add(this.relationmom_ordersfc_morouting);
            this.relationsfc_moroutingsfc_moroutingdetail = new global::System.Data.DataRelation("sfc_moroutingsfc_moroutingdetail", new global::System.Data.DataColumn[] {
                        this.tablesfc_morouting.MoRoutingIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingIdColumn}, false);
            this.Relations.Add(this.relationsfc_moroutingsfc_moroutingdetail);
            // Of the two relations into sfc_moroutinginsp, this is the one on MoRoutingDId_0.
            this.relationsfc_moroutingdetail_sfc_moroutinginsp = new global::System.Data.DataRelation("sfc_moroutingdetail_sfc_moroutinginsp", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutinginsp.MoRoutingDId_0Column}, false);
            // Nested makes WriteXml place each sfc_moroutinginsp element inside its
            // sfc_moroutingdetail element instead of as a sibling. This is the only nested
            // relation, so all other tables are written flat.
            this.relationsfc_moroutingdetail_sfc_moroutinginsp.Nested = true;
            this.Relations.Add(this.relationsfc_moroutingdetail_sfc_moroutinginsp);
            // The second relation into sfc_moroutinginsp, on MoRoutingDId, is not nested. It is
            // used only for navigation and does not change the XML layout.
            this.relationsfc_moroutingdetailsfc_moroutinginsp = new global::System.Data.DataRelation("sfc_moroutingdetailsfc_moroutinginsp", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutinginsp.MoRoutingDIdColumn}, false);
            this.Relations.Add(this.relationsfc_moroutingdetailsfc_moroutinginsp);
            this.relationsfc_moroutingdetailsfc_moroutingres = new global::System.Data.DataRelation("sfc_moroutingdetailsfc_moroutingres", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingres.MoRoutingDIdColumn}, false);
            this.Relations.Add(this.relationsfc_moroutingdetailsfc_moroutingres);
            this.relationsfc_moroutingdetailsfc_moroutingshift = new global::System.Data.DataRelation("sfc_moroutingdetailsfc_moroutingshift", new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingdetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_moroutingshift.MoRoutingDIdColumn}, false);
            this.Relations.Add(this.relationsfc_moroutingdetailsfc_moroutingshift);
            // The relations from here down mirror the work-hour chain and the mom_remorder link
            // set up as foreign keys above.
            this.relationmom_ordersfc_workhrnote = new global::System.Data.DataRelation("mom_ordersfc_workhrnote", new global::System.Data.DataColumn[] {
                        this.tablemom_order.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnote.MoIdColumn}, false);
            this.Relations.Add(this.relationmom_ordersfc_workhrnote);
            this.relationsfc_workhrnotesfc_workhrnotesum = new global::System.Data.DataRelation("sfc_workhrnotesfc_workhrnotesum", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnote.WorkHrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotesum.WorkHrIdColumn}, false);
            this.Relations.Add(this.relationsfc_workhrnotesfc_workhrnotesum);
            this.relationsfc_workhrnotesumsfc_workhrnotereason = new global::System.Data.DataRelation("sfc_workhrnotesumsfc_workhrnotereason", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotesum.WorkHrSumIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotereason.WorkHrSumIdColumn}, false);
            this.Relations.Add(this.relationsfc_workhrnotesumsfc_workhrnotereason);
            this.relationsfc_workhrnotereasonsfc_workhrnotedetail = new global::System.Data.DataRelation("sfc_workhrnotereasonsfc_workhrnotedetail", new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotereason.WorkHrReasonDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn}, false);
            this.Relations.Add(this.relationsfc_workhrnotereasonsfc_workhrnotedetail);
            this.relationmom_orderdetail_mom_remorder = new global::System.Data.DataRelation("mom_orderdetail_mom_remorder", new global::System.Data.DataColumn[] {
                        this.tablemom_orderdetail.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemom_remorder.MoDIdColumn}, false);
            this.Relations.Add(this.relationmom_orderdetail_mom_remorder);
        }
        
        /// <summary>
        /// By the ShouldSerialize naming convention, returning false tells designers and property
        /// grids that the matching table property never needs to be persisted. The tables still
        /// travel through the DataSet's own serialization, which IncludeSchema governs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_morder() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_order() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_orderdetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_mormk() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_moallocate() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_moallocatesub() {
            return false;
        }
        
        /// <summary>
        /// Every one of these methods returns false unconditionally, so none of the seventeen table
        /// properties is ever reported as needing serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_optransform() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_morouting() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_moroutingdetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_moroutinginsp() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_moroutingres() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_moroutingshift() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_workhrnote() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_workhrnotesum() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_workhrnotereason() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializesfc_workhrnotedetail() {
            return false;
        }
        
        /// <summary>
        /// Same constant answer for the mom_remorder table property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_remorder() {
            return false;
        }
        
        /// <summary>
        /// Reacts only to Remove actions and ignores Add and Refresh. Removing a table or relation
        /// triggers InitVars so that it runs against the reduced collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Returns a complex type whose sequence holds one xs:any wildcard limited to this set's
        /// namespace. As a side effect, it adds the set's full schema to xs when no existing schema
        /// in that namespace is judged equal. It builds a new MOrderDs on every call to obtain the
        /// schema, which means constructing all seventeen tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            MOrderDs ds = new MOrderDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // When xs has nothing in the target namespace, the comparison is skipped and the
            // schema is added directly at the end.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                // s1 holds this set's schema written once. s2 is reused for each candidate schema
                // already in xs under the same namespace.
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // Truncating s2 before each write stops a longer previous candidate from
                        // leaving stale bytes and a wrong length.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Streams of different length cannot match, so only same-length candidates
                        // reach the byte-by-byte scan.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // Reads one byte from each stream in step and keeps going while they
                            // are equal and s1 is not at its end. The loop body is empty because
                            // the reads in the condition do all the work.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 is taken as a match, and the type is returned
                            // without adding dsSchema again. For example, two 4096-byte writes
                            // that agree throughout end with s1.Position at 4096.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both memory streams whether the method returns
                    // early on a match or falls through to the add.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when the namespace was absent or no candidate was judged equal. In both
            // cases this set's schema is added to xs before the wildcard type is returned.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_morderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column references for this table's three columns: MoDId, which links it to
            /// mom_orderdetail, plus StartDate and DueDate.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            /// <summary>
            /// Backing fields for the typed row-change events, one each for changing, changed,
            /// deleting and deleted.
            /// </summary>
            private mom_morderRowChangeEventHandler mom_morderRowChanging;
            
            private mom_morderRowChangeEventHandler mom_morderRowChanged;
            
            private mom_morderRowChangeEventHandler mom_morderRowDeleting;
            
            private mom_morderRowChangeEventHandler mom_morderRowDeleted;
            
            /// <summary>
            /// The BeginInit and EndInit bracket lets InitClass set up the columns as one
            /// initialization before the table is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderDataTable() {
                this.TableName = "mom_morder";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies settings from an existing table and requires table.DataSet to be non-null,
            /// because it is dereferenced for each comparison. CaseSensitive, Locale and Namespace
            /// are copied only where the source differs from its DataSet, so a value the source
            /// merely inherited stays inherited here. Locales are compared by their culture names,
            /// so en-US against en-US copies nothing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_morderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any comparison against the
                // DataSet.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Deserialization constructor. InitVars runs only after the base constructor has
            /// restored the table from info, so it sees the deserialized columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected mom_morderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
        }

    }
}
