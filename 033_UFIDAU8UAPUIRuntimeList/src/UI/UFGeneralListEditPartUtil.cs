/*
 * Builds the control shown by a list editor part from a configuration string. CreatePartControl
 * creates a new list service from a list ID parsed out of the XML, gives it the part's login
 * objects and initializes it. OtherCreatePartControl instead takes a ready list service from the
 * input's list helper and reads from the XML only whether the filter should be hidden. Both then
 * register the list toolbar actions on the input, fill the list data and return the service's
 * panel. A FilterExitException yields a null control; any other exception is shown in a message
 * box and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Proxy.editors;
using UFIDA.U8.UAP.UI.Runtime.BusinessObject.Comm;
using UFIDA.U8.UAP.UI.Runtime.List.Exceptions;
using UFIDA.U8.Portal.UAPFacade;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    public class UFGeneralListEditPartUtil
    {
        /// <summary>
        /// 创建列表编辑器的EditConttol
        /// </summary>
        /// <param name="part"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Control CreatePartControl(IEditorPart part, IEditorInput input, string xml)
        {
            try
            {
                string listID = "";
                string filterCondition = "";
                ListUtil.ParseListDesignConfig(xml, out listID, out filterCondition);
                // An empty or whitespace-only list ID stops here, before any service is created.
                if (listID.Trim() == "")
                    throw new Exception("通用列表ID为空!");
                UFGeneralListService listService = new UFGeneralListService(listID);
                listService.Login = part.Site.Advisor.Login.LoginObject;
                listService.VbLogin = part.Site.Advisor.Login.InteropLoginObject;
                // The cast through object throws InvalidCastException if the part is not an
                // AbstractPart, which the general handler below then reports.
                listService._listPortalPart = (AbstractPart)(object)part;

                //构建过滤器
                listService.Initialize();

                listService.TitleVisible = true;
                
                //增加工具条按钮
                ListActionBarAdvisor la = new ListActionBarAdvisor();
                la.BeEditView = true;
                la.EditInput = input;
                la.ListService = listService;
                // Each action is stored in the input's Actions under its Id; the cast requires the
                // input to be a NetFormInput.
                foreach (ListAction al in la.ActionList)
                {
                    ((NetFormInput)(object)input).Actions.Add(al.Id, al);
                }

                //填充列表数据
                listService.ShowListData();
                

                //显示设计窗套
                return listService.ListPanel;
            }
            catch (FilterExitException)
            {
                // A FilterExitException ends creation without an error: the editor simply gets no
                // control.
                return null;
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user and then passed on to the caller.
                MessageBox.Show(ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 创建列表编辑器的EditConttol (支持命令行动态显示列表配置数据)
        /// </summary>
        /// <param name="part"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Control OtherCreatePartControl(IEditorPart part, IEditorInput input, string xml)
        {
            try
            {
                LogHelper.WriteInfo("cmdLine为："+xml);
                UAPNetFormInput formInput = (object)input as UAPNetFormInput;
                // An input of another type returns null quietly, while a missing helper or service
                // below throws.
                if (formInput == null)
                    return null;

                //获得列表助手类
                UAPVoucherHelper voucherHelper = formInput.GetListHelper();
                if (voucherHelper == null)
                    throw new Exception("没有从方法参数 input 获得列表助手类对象");

                //获得列表服务
                UFGeneralListService listService = voucherHelper.ListService;
                if (listService == null)
                    throw new Exception("没有从列表助手类对象中获得列表服务");

                //增加工具条按钮
                ListActionBarAdvisor la = new ListActionBarAdvisor();
                la.BeEditView = true;
                la.EditInput = input;
                la.ListService = listService;
                foreach (ListAction al in la.ActionList)
                {
                    ((NetFormInput)(object)input).Actions.Add(al.Id, al);
                }

                //动态获得列表配置
                XmlDocument doc = new XmlDocument();
                // Malformed XML throws here, after the toolbar actions were already added to the
                // input.
                doc.LoadXml(xml);
                // A missing property/Filter node or a missing behidden attribute both fall back to
                // ShowListData() with the filter shown.
                XmlNode node = doc.SelectSingleNode("property/Filter");
                if ((node == null))
                {
                    //填充列表数据,不隐藏过滤器
                    listService.ShowListData();
                }
                else
                {
                    if ((node.Attributes["behidden"] == null))
                    {
                        //填充列表数据,不隐藏过滤器
                        listService.ShowListData();
                    }
                    else
                    {
                        // Convert.ToBoolean accepts "true" or "False" in any case; any other text
                        // throws FormatException, which goes to the general handler.
                        bool behidden = Convert.ToBoolean(node.Attributes["behidden"].Value);
                        //填充列表数据
                        listService.ShowListData(behidden);
                    }
                }

                //显示设计窗套
                return listService.ListPanel;
            }
            catch (FilterExitException)
            {
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                throw ex;
            }
        }
    }
}
