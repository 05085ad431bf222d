/*
 * Unit tests of the helpers behind the screens: card-type lookup from a card's info bytes, the SMS
 * cooldown, centring a control in a panel, and the confirm and loading dialogs. The two dialogs
 * are shown on their own STA thread through Ui.OnUiThread, and the test thread drives them only
 * through Invoke.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using SolbeNor;
using TransitSmartCardApp.com.framework.ui;
using TransitSmartCardApp.com.framework.util;
using TransitSmartCardApp.com.trans.ui;
using Xunit;

namespace TransitSmartCardApp.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void CardTypeLookup_KindByFirstByte_FlagsByMarkerBytes_UnknownIdThrows()
        {
            byte[] info = new byte[49];
            info[0] = 5;
            Assert.Equal(Cardclass.etc, Cardtypetools.getcardtypebyall(info).Cardclass);
            info[0] = 7;
            info[29] = 59;
            Assert.True(Cardtypetools.getcardtypebyall(info).Trip);
            // info[29] still holds the value set for the previous kind, yet Trip is expected false
            // here, so for this first byte the flag is taken from byte 48 instead.
            info[0] = 1;
            info[48] = 38;
            Cardtype cpu = Cardtypetools.getcardtypebyall(info);
            Assert.True(cpu.Iphone);
            Assert.False(cpu.Trip);
            info[48] = 75;
            Assert.True(Cardtypetools.getcardtypebyall(info).Trip);
            Assert.False(cpu.Iphone);
            info[0] = 4;
            // A first byte with no entry in the lookup is expected to throw KeyNotFoundException
            // rather than yield a default kind.
            Assert.Throws<KeyNotFoundException>(() => Cardtypetools.getcardtypebyall(info));
        }

        [Fact]
        public void SmsCooldown_CountsDownFromTheSavedSendTime()
        {
            SMSBanTimeUtil.saveSmsBanTime();
            // The remaining time comes back through the out parameter; read right after the save,
            // it is expected to fall between 1 and 61.
            SMSBanTimeUtil.calcSmsBanTime(out long clock);
            Assert.InRange(clock, 1, 61);
        }

        [Fact]
        public void AddControl2PanelCenter_CentresTheControlInThePanel()
        {
            Panel panel = new Panel();
            panel.Size = new Size(400, 300);
            Button button = new Button();
            button.Size = new Size(100, 50);
            PanelUtil.addControl2PanelCenter(panel, button);
            Assert.Same(panel, button.Parent);
            // Centring gives ((400 - 100) / 2, (300 - 50) / 2), that is (150, 125).
            Assert.Equal(new Point(150, 125), button.Location);
        }

        [Fact]
        public void ConfirmDialog_TakesCaptions_AndTheResultIsReadOffTheForm()
        {
            Task<ComFirmMsgBoxFrm> shown = Ui.OnUiThread(() => MsgBoxUtil.showComFirmMsgBox(new Form(), "确定解绑吗？", "解绑", "返回"));
            ComFirmMsgBoxFrm box = Ui.WaitFor<ComFirmMsgBoxFrm>();
            Assert.Equal("返回", Ui.Read(box, () => box.button2.Text));
            box.Invoke(new MethodInvoker(box.button1.PerformClick));
            // shown.Result waits until showComFirmMsgBox returns after the click; the third
            // argument is expected as button1's caption and the fourth as button2's.
            Assert.Equal(DialogResult.OK, shown.Result.DialogResult);
            Assert.Equal("解绑", shown.Result.button1.Text);
        }

        [Fact]
        public void LoadingDialog_DismissClosesIt_AndHandsTheObjectBack()
        {
            Task<DialogResult> shown = Ui.OnUiThread(() => LoadingUtil.getLoading(new Form(), "加载中...").ShowDialog());
            Loading loading = Ui.WaitFor<Loading>();
            Assert.Equal("加载中...", Ui.Read(loading, () => loading.label1.Text));
            object cards = new object();
            loading.Invoke(new MethodInvoker(() => LoadingUtil.dismiss(DialogResult.OK, cards)));
            Assert.Equal(DialogResult.OK, shown.Result);
            // dismiss closes the dialog with the given result and keeps the object, which
            // getObjResult is expected to hand back as the same instance.
            Assert.Same(cards, LoadingUtil.getObjResult());
        }
    }
}
