using Xunit;

namespace GalneRa.Tests
{
    /// <summary>Needs the licence-server stand-in (stubs/licence_server.py) on 127.0.0.1:8765.</summary>
    public class LicenceTests
    {
        [Fact]
        public void ActivationPollKeepsTheServersRefusalAndTheTrialState()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            using (FrmLoding loding = new FrmLoding(main))
            {
                main.Show();
                StartWindowTests.Invoke(loding, "RefQRCodTime_Tick");
                Assert.Equal("未激活", main.AcTextBox.Text);
                Assert.Null(PublicCls.ActivateCode);
                Assert.True(main.bt_active.Visible);
                Assert.False(main.pictureBox9.Visible);
            }
        }
    }
}
