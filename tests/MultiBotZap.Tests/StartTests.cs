using Xunit;
using zalnoto.Constants;

namespace MultiBotZap.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusedByTheLicenceShowsItsMessageAndTheActivationCard()
        {
            Programa.Iniciar();
            Assert.Contains("Device not activated", Programa.Caixas);
            Assert.True(ConstantsFrames.licenseControl.Visible);
            Assert.False(ConstantsFrames.main.Visible);
        }
    }
}
