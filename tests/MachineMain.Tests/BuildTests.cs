/*
 * Checks the Code 39 bar pattern built from a sales ID and the connection string that DBclass
 * assembles.
 */
using Xunit;

namespace MachineMain.Tests
{
    [Collection("database")]
    public class BuildTests
    {
        [Fact]
        public void SalesIdIsEncodedAsCode39BetweenStartAndStopCharacters()
        {
            // Lowercase input is encoded with the pattern of 'A'; in each nine-digit group, 1
            // marks a wide element and 0 a narrow one.
            CBarCode barcode = new CBarCode("00000000") { BarCode = "a1" };
            // '*', 'A', '1', '*': nine elements each, a narrow space between characters.
            Assert.Equal("010010100" + "0" + "100001001" + "0" + "100100001" + "0" + "010010100", barcode.GetPaintBarString());
        }

        [Fact]
        public void ConnectionStringCarriesTheDecryptedLogin()
        {
            // The expected string holds the login, server, catalog and a three-second timeout.
            string connection = new DBclass(false).SetStrConn();
            Assert.Equal("user id=erp;data source=127.0.0.1;initial catalog=ErpServer;password=Erp#2026;Connection Timeout=3", connection);
        }
    }
}
