/*
 * Drives the con_IP1 form in-process by reading its private controls through reflection, against a
 * Buret process at a separate loopback address per test. A test starts the Buret first so it is
 * listening, connects through the form, acts, and then checks the status label, button states and
 * message-box texts. Buret.waitFor ties the form's actions to what the process logged, such as a
 * received command or a client leaving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
            // A wrong field name makes GetField return null, and the call then throws; a wrong
            // type argument fails the cast.
            return (T)typeof(con_IP1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static con_IP1 showForm()
        {
            con_IP1 form = new con_IP1();
            // A shown form is listed in Application.OpenForms, where click's timer skips it by its
            // type and closes every other form.
            form.Show();
            return form;
        }

        //Type an address into four boxes, conn_IP1..4 or setIP1..4
        static void type(con_IP1 form, string boxes, string address)
        {
            // "127.0.0." splits into four parts with an empty last one, so the fourth box gets "";
            // an address with fewer than four parts throws here.
            string[] octets = address.Split('.');
            for (int i = 0; i < 4; i++)
                control<MaskedTextBox>(form, boxes + (i + 1)).Text = octets[i];
        }

        //Click a button, close each message box it shows, and return their texts
        static List<string> click(con_IP1 form, string button)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it runs while a modal message box's
            // loop is pumping inside PerformClick. Each tick closes the open dialogs, letting the
            // click handler carry on; disposing the timer stops it after the click returns.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the list first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is con_IP1)).ToList())
                    {
                        // A dialog whose type has a private msgbox_text field gives that text; any
                        // other dialog gives its title.
                        FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(message == null ? dialog.Text : (string)message.GetValue(dialog));
                        dialog.Close();
                    }
                };
                timer.Start();
                control<Button>(form, button).PerformClick();
            }
            return texts;
        }

        static void connect(con_IP1 form, string address)
        {
            type(form, "conn_IP", address);
            // No message box is expected on a good connect.
            Assert.Empty(click(form, "btnCon"));
            Assert.Equal("Connected to: " + address, control<ToolStripStatusLabel>(form, "tsLabel").Text);
        }

        //The form is back where it starts: this status, connect controls on, set controls off
        static void assertBackToConnect(con_IP1 form, string status)
        {
            Assert.Equal(status, control<ToolStripStatusLabel>(form, "tsLabel").Text);
            Assert.Equal("Connect", control<Button>(form, "btnCon").Text);
            Assert.False(control<Button>(form, "btnSet").Enabled);
            Assert.True(control<MaskedTextBox>(form, "conn_IP4").Enabled);
        }

        [Fact]
        public void startBuildsTheWindow()
        {
            // Constructed but not shown, which is enough to check the state the form starts in.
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

        [Fact]
        public void connectReadsBothFirmwareVersions()
        {
            using (Buret buret = new Buret("127.0.0.2"))
            using (con_IP1 form = showForm())
            {
                connect(form, "127.0.0.2");
                Assert.Equal("Disconnect", control<Button>(form, "btnCon").Text);
                Assert.True(control<Button>(form, "btnSet").Enabled);
                Assert.True(control<MaskedTextBox>(form, "setIP4").Enabled);
                Assert.True(control<GroupBox>(form, "gb_misc").Enabled);
                Assert.Equal("Firmware (Master): 1.23", control<Label>(form, "lbl_master").Text);
                Assert.Equal("Firmware (Slave): 4.56", control<Label>(form, "lbl_slave").Text);
            }

            //A buret that takes the connection but never replies gives FAIL, not a frozen window
            TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.12"), 4000);
            silent.Start();
            using (con_IP1 form = showForm())
            {
                type(form, "conn_IP", "127.0.0.12");
                Assert.Equal(2, click(form, "btnCon").Count);
                Assert.Equal("Firmware (Master): FAIL", control<Label>(form, "lbl_master").Text);
                Assert.Equal("Firmware (Slave): FAIL", control<Label>(form, "lbl_slave").Text);
            }
            silent.Stop();
        }

        [Fact]
        public void connectRefusesABadOctetAndAnAddressWithNoBuret()
        {
            using (con_IP1 form = showForm())
            {
                // "" leaves the fourth box empty and "300" is above 255. Each should give exactly
                // one message box and leave the connect controls usable.
                foreach (string octet in new[] { "", "300" })
                {
                    type(form, "conn_IP", "127.0.0." + octet);
                    Assert.StartsWith("IP is invalid!", click(form, "btnCon").Single());
                    Assert.True(control<MaskedTextBox>(form, "conn_IP4").Enabled);
                    Assert.True(control<Button>(form, "btnCon").Enabled);
                }

                type(form, "conn_IP", "127.0.0.9");
                Assert.Empty(click(form, "btnCon"));
                assertBackToConnect(form, "Could not connect to: 127.0.0.9");
            }
        }

        [Fact]
        public void disconnectClosesTheSocket()
        {
            using (Buret buret = new Buret("127.0.0.3"))
            using (con_IP1 form = showForm())
            {
                connect(form, "127.0.0.3");
                // The second click on btnCon, now labelled Disconnect, disconnects. "Client gone"
                // shows the Buret process saw the socket close.
                Assert.Empty(click(form, "btnCon"));
                buret.waitFor("Client gone");
                assertBackToConnect(form, "Disconnected");
            }
        }

        [Fact]
        public void setIpInTheSameSubnetReconnectsAtTheNewAddress()
        {
            using (Buret buret = new Buret("127.0.0.4"))
            using (con_IP1 form = showForm())
            {
                connect(form, "127.0.0.4");
                type(form, "setIP", "127.0.0.5");
                Assert.Equal(new[] { "Successfully re-connected!\nBuret now at: 127.0.0.5" }, click(form, "btnSet"));
                buret.waitFor("Got ~M17127000000005");
                buret.waitFor("Listening on 127.0.0.5");
                buret.waitFor("Client connected");
                // Read relative to the working directory; the form is expected to have written the
                // same twelve digits it sent.
                Assert.Equal("127000000005", File.ReadAllText("LastIPSent.txt"));
                Assert.Equal("Re-connected at: 127.0.0.5", control<ToolStripStatusLabel>(form, "tsLabel").Text);
                Assert.Equal("Disconnect", control<Button>(form, "btnCon").Text);
                Assert.True(control<Button>(form, "btnSet").Enabled);
            }
        }

        [Fact]
        public void setIpReportsABuretThatDoesNotComeBack()
        {
            using (con_IP1 form = showForm())
            {
                using (Buret buret = new Buret("127.0.0.7"))
                    connect(form, "127.0.0.7");
                type(form, "setIP", "127.0.0.11");
                Assert.StartsWith("Could not re-connect!", click(form, "btnSet").Last());
                assertBackToConnect(form, "Could not re-connect!");
            }
        }

        [Fact]
        public void setIpInAnotherSubnetShowsTheInstructions()
        {
            using (Buret buret = new Buret("127.0.0.6"))
            using (con_IP1 form = showForm())
            {
                connect(form, "127.0.0.6");
                // Only the third octet changes, giving 127000001006. The form shows its
                // instructions and returns to the connect state without reconnecting.
                type(form, "setIP", "127.0.1.6");
                Assert.StartsWith("Subnet changed", click(form, "btnSet").Single());
                buret.waitFor("Got ~M17127000001006");
                assertBackToConnect(form, "Subnet change, unable to verify success/failure");
            }
        }

        [Fact]
        public void closingTheWindowDisconnects()
        {
            using (Buret buret = new Buret("127.0.0.8"))
            using (con_IP1 form = showForm())
            {
                connect(form, "127.0.0.8");
                // Closing the form must drop the connection before the using block disposes it.
                form.Close();
                buret.waitFor("Client gone");
            }
        }

        [Fact]
        public void clickingAnAddressBoxSelectsItsText()
        {
            using (con_IP1 form = showForm())
            {
                // OnClick is protected on Control, so it is called through reflection to raise
                // Click without a mouse. After the click, all three characters of "123" must be
                // selected.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string name in new[] { "conn_IP1", "conn_IP2", "conn_IP3", "conn_IP4", "setIP1", "setIP2", "setIP3", "setIP4" })
                {
                    MaskedTextBox box = control<MaskedTextBox>(form, name);
                    box.Text = "123";
                    box.Select(0, 0);
                    onClick.Invoke(box, new object[] { EventArgs.Empty });
                    Assert.Equal(0, box.SelectionStart);
                    Assert.Equal(3, box.SelectionLength);
                }
            }
        }

        [Fact]
        public void getIpReadsTheBuretsAddress()
        {
            using (Buret buret = new Buret("127.0.0.10"))
            {
                communicator buretLink = new communicator();
                Assert.True(buretLink.connect("127.0.0.10"));
                Assert.Equal("127000000010", buretLink.getIP());
                buretLink.disconnect();
            }
        }
    }
}
