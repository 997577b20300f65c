/*
 * Property-grid editor that fills a tree-navigation entity's code, display or primary-key field
 * setting from the result columns of its configured data-engine query. It blocks editing when the
 * navigation entity and the voucher's body entity are both published. It then requires a business
 * object ID, loads the business object through the configure service, and follows its function and
 * query names to the query result table. Columns of supported types are listed in a selection
 * form. The chosen text is written both to the entity property named by the grid and to the
 * returned value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Collections;
using UFIDA.U8.UAP.Voucher.DataAccess;
using System.Collections.Generic;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.Voucher.Model
{
    class DbEngColSelectUIEditor : UITypeEditor 
	{
		public DbEngColSelectUIEditor()
		{			
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The type comparison is exact, so subclasses of TreeNavigationEntity fall through and
			// get the value back untouched.
			if (context.Instance.GetType() == typeof(TreeNavigationEntity))
			{
				TreeNavigationEntity TNE = context.Instance as TreeNavigationEntity;
                if (TNE.IsPublished)
                {
                    if (TNE.Voucher.BodyEntity.IsPublished == true)
                    {
                        // The message depends on whether the body's physical table already holds
                        // rows, but both branches refuse the edit.
                        if (MetaData.IsTableHasRecords(TNE.Voucher.BodyEntity.TableName, TNE.Voucher.IdePub.LoginInfo.UFDataSqlConStr))
                        {
                            UFIDA.U8.UAP.Common.MsgBox.Show("表单已经发布并且物理表\"" + TNE.Voucher.BodyEntity.TableName + "\"中存在业务数据，不能修改属性。\n如果确定要修改，请先清除业务数据。");
                            return value;
                        }
                        else
                        {
                            UFIDA.U8.UAP.Common.MsgBox.Show("表单已发布，该字段已被用于子表外键。请先解除子表发布状态。");
                            return value;
                        }
                    }
                }
                if (TNE.DbEngine.BOID == null || TNE.DbEngine.BOID.Trim() == "")
				{
					UFIDA.U8.UAP.Common.MsgBox.ShowInfomation("请先配置实体的数据引擎。");
					return value;
				}

                ConfigureServiceProxy _configService = new ConfigureServiceProxy(MetaData.DefaultAppServer, MetaData.DefaultMetaConStr);
                BusinessObject bo = _configService.GetBusinessObject(TNE.DbEngine.BOID);
                QuerySetting queryService = ((QueryFunction)bo.Functions[TNE.DbEngine.Function]).QuerySettings[TNE.DbEngine.Query];

                ArrayList al = new ArrayList();

                for (int i = 0; i < queryService.QueryResultTable.Columns.Count; i++)
                {
                    DataTypeEnum dt = queryService.QueryResultTable.Columns[i].DataType;
                    List<DataTypeEnum> dts = new List<DataTypeEnum>();
                    // Only string, date-time, double, Int32 and decimal columns are offered; any
                    // other data type is skipped.
                    dts.AddRange(new DataTypeEnum[] { DataTypeEnum.String, DataTypeEnum.DateTime, DataTypeEnum.Double, DataTypeEnum.Int32, DataTypeEnum.Decimal });
                    if (dts.Contains(dt))
                    {
                        // A column named Code with description Item code is listed as Code(Item
                        // code); a column with a blank description is listed as just Code.
                        if (queryService.QueryResultTable.Columns[i].Description != null && queryService.QueryResultTable.Columns[i].Description.Trim() != "")
                            al.Add(queryService.QueryResultTable.Columns[i].Name + "(" + queryService.QueryResultTable.Columns[i].Description + ")");
                        else
                            al.Add(queryService.QueryResultTable.Columns[i].Name);
                    }
                }
				SelectForm SelectForm = new SelectForm(al, null, null, "选择字段");

				if (SelectForm.ShowDialog() == DialogResult.OK)
				{
					value = SelectForm.SelectedItem;
                    // The chosen text is also stored on the matching property; a property name
                    // outside these three only changes the returned value.
                    switch (context.PropertyDescriptor.Name)
                    {
                        case "CodeFieldSetting":
                            TNE.CodeFieldSetting = value.ToString();
                            break;
                        case "DisplayFieldSetting":
                            TNE.DisplayFieldSetting = value.ToString();
                            break;
                        case "PrimaryKeySetting":
                            TNE.PrimaryKeySetting = value.ToString();
                            break;
                    }
				}
			}
			return value;
		}
	}
}
