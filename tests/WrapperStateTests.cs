/*
 * Checks that AxKDPhone, created but never attached to its control, throws
 * AxHost.InvalidActiveXStateException for a property get and a method call, naming that member in
 * the exception text.
 */
using System.Windows.Forms;
using AxDorroNo;
using Xunit;

namespace DorroNo.Tests
{
    public class WrapperStateTests
    {
        [Fact]
        public void MembersUsedBeforeTheControlIsAttachedThrowForThatMember()
        {
            using (var phone = new AxKDPhone())
            {
                var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => phone.IsConnected);
                Assert.Contains("IsConnected", get.ToString());
                var call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => phone.DialNumber("123", 1));
                Assert.Contains("DialNumber", call.ToString());
            }
        }
    }
}
