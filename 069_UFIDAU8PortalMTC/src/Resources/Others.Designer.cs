namespace UFIDA.U8.Portal.MTC.Resources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Others {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Others() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UFIDA.U8.Portal.MTC.Resources.Others", typeof(Others).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Action_Delete {
            get {
                return ResourceManager.GetString("Action.Delete", resourceCulture);
            }
        }
        
        internal static string Action_Filter {
            get {
                return ResourceManager.GetString("Action.Filter", resourceCulture);
            }
        }
        
        internal static string Action_Notice {
            get {
                return ResourceManager.GetString("Action.Notice", resourceCulture);
            }
        }
        
        internal static string Action_Option {
            get {
                return ResourceManager.GetString("Action.Option", resourceCulture);
            }
        }
        
        internal static string Action_Refresh {
            get {
                return ResourceManager.GetString("Action.Refresh", resourceCulture);
            }
        }
        
        internal static string Action_ShortMessage {
            get {
                return ResourceManager.GetString("Action.ShortMessage", resourceCulture);
            }
        }
        
        internal static string Filter_Opr_Contains {
            get {
                return ResourceManager.GetString("Filter.Opr.Contains", resourceCulture);
            }
        }
        
        internal static string Filter_Opr_Equal {
            get {
                return ResourceManager.GetString("Filter.Opr.Equal", resourceCulture);
            }
        }
        
        internal static string Filter_Opr_Like {
            get {
                return ResourceManager.GetString("Filter.Opr.Like", resourceCulture);
            }
        }
        
        internal static string Filter_Opr_NotContains {
            get {
                return ResourceManager.GetString("Filter.Opr.NotContains", resourceCulture);
            }
        }
        
        internal static string FilterDialog_MsgSourceIsNull {
            get {
                return ResourceManager.GetString("FilterDialog.MsgSourceIsNull", resourceCulture);
            }
        }
        
        internal static string FilterDialog_MsgTypeIsNull {
            get {
                return ResourceManager.GetString("FilterDialog.MsgTypeIsNull", resourceCulture);
            }
        }
        
        internal static string FilterDialog_TitleIsNull {
            get {
                return ResourceManager.GetString("FilterDialog.TitleIsNull", resourceCulture);
            }
        }
        
        internal static string FilterDialog_UserIDIsNull {
            get {
                return ResourceManager.GetString("FilterDialog.UserIDIsNull", resourceCulture);
            }
        }
        
        internal static string FilterDialog_UserInvalid {
            get {
                return ResourceManager.GetString("FilterDialog.UserInvalid", resourceCulture);
            }
        }
        
        internal static string MessageBox_Title_Confirm {
            get {
                return ResourceManager.GetString("MessageBox.Title.Confirm", resourceCulture);
            }
        }
        
        internal static string MessageBox_Title_Error {
            get {
                return ResourceManager.GetString("MessageBox.Title.Error", resourceCulture);
            }
        }
        
        internal static string MessageBox_Title_Information {
            get {
                return ResourceManager.GetString("MessageBox.Title.Information", resourceCulture);
            }
        }
        
        internal static string MessageDialog_ErrorUser {
            get {
                return ResourceManager.GetString("MessageDialog.ErrorUser", resourceCulture);
            }
        }
        
        internal static string MessageDialog_EventType_Biz {
            get {
                return ResourceManager.GetString("MessageDialog.EventType.Biz", resourceCulture);
            }
        }
        
        internal static string MessageDialog_EventType_NotBiz {
            get {
                return ResourceManager.GetString("MessageDialog.EventType.NotBiz", resourceCulture);
            }
        }
        
        internal static string MessageDialog_InputAllInfo {
            get {
                return ResourceManager.GetString("MessageDialog.InputAllInfo", resourceCulture);
            }
        }
        
        internal static string MessageDialog_NewMessage {
            get {
                return ResourceManager.GetString("MessageDialog.NewMessage", resourceCulture);
            }
        }
        
        internal static string MessageDialog_ShortMessage {
            get {
                return ResourceManager.GetString("MessageDialog.ShortMessage", resourceCulture);
            }
        }
        
        internal static string MessageSourceDialog_Selected {
            get {
                return ResourceManager.GetString("MessageSourceDialog.Selected", resourceCulture);
            }
        }
        
        internal static string MessageSourceDialog_SourceID {
            get {
                return ResourceManager.GetString("MessageSourceDialog.SourceID", resourceCulture);
            }
        }
        
        internal static string MessageSourceDialog_SourceName {
            get {
                return ResourceManager.GetString("MessageSourceDialog.SourceName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon MTC_Delete {
            get {
                object obj = ResourceManager.GetObject("MTC.Delete", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MTC_Filter {
            get {
                object obj = ResourceManager.GetObject("MTC.Filter", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MTC_Message {
            get {
                object obj = ResourceManager.GetObject("MTC.Message", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MTC_Option {
            get {
                object obj = ResourceManager.GetObject("MTC.Option", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon MTC_Refresh {
            get {
                object obj = ResourceManager.GetObject("MTC.Refresh", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string MTC_Title {
            get {
                return ResourceManager.GetString("MTC.Title", resourceCulture);
            }
        }
        
        internal static string MTCActionDelegate_CantBeDeleted {
            get {
                return ResourceManager.GetString("MTCActionDelegate.CantBeDeleted", resourceCulture);
            }
        }
        
        internal static string MTCActionDelegate_ConfirmDelMsg {
            get {
                return ResourceManager.GetString("MTCActionDelegate.ConfirmDelMsg", resourceCulture);
            }
        }
        
        internal static string MTCActionDelegate_SelectDelMsgs {
            get {
                return ResourceManager.GetString("MTCActionDelegate.SelectDelMsgs", resourceCulture);
            }
        }
        
        internal static string OptionDialog_CatalogName {
            get {
                return ResourceManager.GetString("OptionDialog.CatalogName", resourceCulture);
            }
        }
        
        internal static string OptionDialog_MessageType {
            get {
                return ResourceManager.GetString("OptionDialog.MessageType", resourceCulture);
            }
        }
        
        internal static string OptionDialog_Show {
            get {
                return ResourceManager.GetString("OptionDialog.Show", resourceCulture);
            }
        }
        
        internal static string UrgentType_Common {
            get {
                return ResourceManager.GetString("UrgentType.Common", resourceCulture);
            }
        }
        
        internal static string UrgentType_High {
            get {
                return ResourceManager.GetString("UrgentType.High", resourceCulture);
            }
        }
        
        internal static string UrgentType_Lower {
            get {
                return ResourceManager.GetString("UrgentType.Lower", resourceCulture);
            }
        }
    }
}
