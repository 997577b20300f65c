/*
 * Puts a MsgTypeID filter, whose value is a list of message-type items, into the filter dialog and
 * accepts it. It then shows the filter data again to check that the same type comes back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Dialogs;
using Xunit;

namespace UAP.Tests
{
    /// <summary>069: the filter dialog showing a saved message-type filter again.</summary>
    public class MessageFilterDialogTests
    {
        [Fact]
        public void ASavedMessageTypeFilterIsShownAgainWithItsTypes()
        {
            MsgTypeCfgItem biz = new MsgTypeCfgItem("demo", "Biz", "业务消息", true, "Notice", "我的消息");
            FilterDialog dialog = new FilterDialog();
            dialog.Items.Add(biz);
            dialog.Filters.Add(new MsgFilterItem("MsgTypeID", true, FilterOperateEnum.Contains, new List<MsgTypeCfgItem> { biz }, FilterRelationEnum.NONE));
            dialog.ShowFilterData();
            dialog.Show();
            ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);

            // The second ShowFilterData fills the dialog from the filters that OK wrote back, and
            // the value must still be a list holding biz.
            dialog.ShowFilterData();
            Assert.Equal(new[] { biz }, (List<MsgTypeCfgItem>)dialog.Filters[0].Value);
        }
    }
}
