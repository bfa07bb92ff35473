using Xunit;

namespace GalneRa.Tests
{
    /// <summary>Needs the licence-server stand-in (stubs/licence_server.py) on 127.0.0.1:8765.</summary>
    public class LicenceTests
    {
        [Fact]
        public void ActivationPollKeepsTheServersRefusal()
        {
            PublicCls.XTTRJZC = false;
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            using (FrmLoding loding = new FrmLoding(main))
            {
                StartWindowTests.Invoke(loding, "RefQRCodTime_Tick");
                Assert.Equal("未激活", main.AcTextBox.Text);
                Assert.False(PublicCls.XTTRJZC);
                Assert.Null(PublicCls.ActivateCode);
            }
        }

        [Fact]
        public void LogOutIsRefusedAndLeavesTheMachineUnregistered()
        {
            PublicCls.XTTRJZC = true;
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                main.pictureBox9_Click(main, System.EventArgs.Empty);
                Assert.False(PublicCls.XTTRJZC);
                Assert.Null(PublicCls.UserID);
            }
        }
    }
}
