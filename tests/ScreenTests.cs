using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CardServerStub;
using SolbeNor;
using TransitSmartCardApp.com.framework.util;
using TransitSmartCardApp.com.trans.business;
using TransitSmartCardApp.com.trans.ui;
using Xunit;

namespace TransitSmartCardApp.Tests
{
    /// <summary>
    /// The two screens, started as Program starts them, against the card web server stand-in.
    /// </summary>
    public class ScreenTests : IDisposable
    {
        private readonly string host = Ui.FreeHost();
        private readonly CardServer server;

        public ScreenTests()
        {
            server = Ui.StartServer(host);
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// Opens the unbind screen and closes its first message. The loading dialog is up only while
        /// the list loads, so it is checked afterwards: a new one was made and closed again.
        /// </summary>
        private JiFenUnBind openUnbind(string message)
        {
            // The field is private and static, so it is read by reflection with a null target.
            FieldInfo loadingFrm = typeof(LoadingUtil).GetField("loadingFrm", BindingFlags.NonPublic | BindingFlags.Static);
            object before = loadingFrm.GetValue(null);
            JiFenUnBind screen = Ui.Start<JiFenUnBind>(host);
            Assert.Equal(message, Ui.Message());
            Loading loading = (Loading)loadingFrm.GetValue(null);
            Assert.NotSame(before, loading);
            Assert.False(loading.Visible);
            return screen;
        }

        private static object cell(JiFenUnBind screen, int row, string column)
        {
            DataGridView grid = Ui.Find<DataGridView>(screen, "dataGridView1");
            return Ui.Read(screen, () => grid.Rows[row].Cells[column].Value);
        }

        /// <summary>Clicks the check box of a row, as a mouse click does: the row becomes current first.</summary>
        private static void clickCheckBox(JiFenUnBind screen, int row)
        {
            DataGridView grid = Ui.Find<DataGridView>(screen, "dataGridView1");
            // OnCellContentClick is protected, so it is raised by reflection, and the screen's
            // handler gets the same event a mouse click gives.
            MethodInfo raise = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            screen.Invoke(new MethodInvoker(() =>
            {
                grid.CurrentCell = grid.Rows[row].Cells["radioBox"];
                raise.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
            }));
        }

        [Fact]
        public void Unbind_LoadsTheBoundCards_WithTheLastColumnHidden()
        {
            JiFenUnBind screen = openUnbind("请选择卡片再操作");
            DataGridView grid = Ui.Find<DataGridView>(screen, "dataGridView1");
            Assert.Equal(2, Ui.Read(screen, () => grid.Rows.Count));
            Assert.Equal("31000000000002", cell(screen, 1, "卡号"));
            Assert.False(Ui.Read(screen, () => grid.Columns[grid.ColumnCount - 1].Visible));
            Ui.Close(screen);
        }

        [Fact]
        public void Unbind_ShowsTheServersMessageWithNoCard_AndAFailureWithTheServerDown()
        {
            // The client is called directly here, outside the program, so the host is set by hand.
            // Unbinding both cards leaves the server's table with only its no-card row, whose text
            // the screen then shows.
            Const.javaaddrshost = host;
            new EVVOTOOper().unBindCard("31000000000001");
            new EVVOTOOper().unBindCard("31000000000002");
            Ui.Close(openUnbind("该账户没有绑定的卡片"));
            // With the listener closed, the list request fails and the screen is expected to show
            // its network-failure text.
            server.Stop();
            Ui.Close(openUnbind("网络连接失败"));
        }

        [Fact]
        public void Unbind_CheckBoxSelectsOneRow_AndTogglesTheUnbindButton()
        {
            JiFenUnBind screen = openUnbind("请选择卡片再操作");
            Button unbind = Ui.Find<Button>(screen, "button2");
            clickCheckBox(screen, 0);
            clickCheckBox(screen, 1);
            // Checking row 1 clears row 0, so at most one row stays selected, and label1 shows the
            // chosen card number.
            Assert.Equal(SelectedStatus.NoSelected, cell(screen, 0, "radioBox"));
            Assert.Equal(SelectedStatus.Selected, cell(screen, 1, "radioBox"));
            Assert.True(Ui.Read(screen, () => unbind.Enabled));
            Assert.Equal(Color.Red, Ui.Read(screen, () => unbind.BackColor));
            Assert.Equal("31000000000002", Ui.Read(screen, () => Ui.Find<Label>(screen, "label1").Text));
            clickCheckBox(screen, 1);
            // Clicking the selected row again clears it, which disables the unbind button and
            // takes away its red colour.
            Assert.False(Ui.Read(screen, () => unbind.Enabled));
            Assert.NotEqual(Color.Red, Ui.Read(screen, () => unbind.BackColor));
            Ui.Close(screen);
        }

        [Fact]
        public void Unbind_AfterConfirmation_UnbindsTheChosenCardAndReloads()
        {
            JiFenUnBind screen = openUnbind("请选择卡片再操作");
            clickCheckBox(screen, 0);
            // BeginInvoke, not Invoke: the click opens a modal confirmation that holds the UI
            // thread until answered, so the test thread must stay free to find and press it.
            screen.BeginInvoke(new MethodInvoker(Ui.Find<Button>(screen, "button2").PerformClick));
            Form confirm = Ui.WaitFor<Form>("MessageBoxForm");
            confirm.Invoke(new MethodInvoker(confirm.AcceptButton.PerformClick));
            Assert.Equal("卡片31000000000001解绑成功", Ui.Message());
            // After the success message the screen reloads the list, which brings the
            // select-a-card prompt back, with one card left and the unbind button off.
            Assert.Equal("请选择卡片再操作", Ui.Message());
            Assert.Equal(1, Ui.Read(screen, () => Ui.Find<DataGridView>(screen, "dataGridView1").Rows.Count));
            Assert.Equal("31000000000002", cell(screen, 0, "卡号"));
            Assert.False(Ui.Read(screen, () => Ui.Find<Button>(screen, "button2").Enabled));
            Ui.Close(screen);
        }

        private static string renew(XuqiCardFrm screen, string cardNo)
        {
            screen.Invoke(new MethodInvoker(() =>
            {
                Ui.Find<TextBox>(screen, "textBox1").Text = cardNo;
                Ui.Find<Button>(screen, "button1").PerformClick();
            }));
            return Ui.Message();
        }

        [Fact]
        public void Renewal_AsksFor16Digits_AndRenewsAKnownECard()
        {
            XuqiCardFrm screen = Ui.Start<XuqiCardFrm>(host, "XuqiCardFrm");
            Assert.Equal("请输入e充卡16位卡号", renew(screen, "123456789012345"));
            Assert.Equal("续期成功，e充卡1234567890123456有效期延至2028-06-30", renew(screen, "1234567890123456"));
            Ui.Close(screen);
        }

        [Fact]
        public void Renewal_ShowsFixedTextsFor0055And0056_AndAFailureWithTheServerDown()
        {
            XuqiCardFrm screen = Ui.Start<XuqiCardFrm>(host, "XuqiCardFrm");
            Assert.Equal("续期失败，请核对卡号后再操作", renew(screen, "1111222233334444"));
            Assert.Equal("续期失败，e充卡已使用完毕", renew(screen, "6543210987654321"));
            server.Stop();
            Assert.Equal("网络连接失败", renew(screen, "1234567890123456"));
            Ui.Close(screen);
        }

        [Fact]
        public void IpUtil_ReadsTheCallersPaddedAddressFromTheLoginPage()
        {
            Const.javaaddrshost = host;
            Assert.Equal("127.000.000.001", new IpUtil().readHtml());
        }
    }
}
