using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Port 4000 is fixed, so the tests take turns
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BuretAdministrator.Tests
{
    public class FormTests
    {
        //Read a private control of the form
        static T control<T>(con_IP1 form, string name)
        {
            return (T)typeof(con_IP1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void startBuildsTheWindow()
        {
            using (con_IP1 form = new con_IP1())
            {
                Assert.NotNull(form.Icon);
                Assert.Equal("Buret Administrator", form.Text);
                Assert.Equal("192", control<MaskedTextBox>(form, "conn_IP1").Text);
                Assert.Equal("168", control<MaskedTextBox>(form, "conn_IP2").Text);
                Assert.Equal("001", control<MaskedTextBox>(form, "conn_IP3").Text);
                Assert.False(control<MaskedTextBox>(form, "setIP1").Enabled);
                Assert.False(control<Button>(form, "btnSet").Enabled);
            }
        }
    }
}
