using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace BuretAdministrator
{
    public partial class con_IP1 : Form
    {
        //Create communicator object
        communicator comThread = new communicator();

        //Global variables to store connection IP in
        // Only the first three octets of the connected address are kept, because after an IP
        // change they are compared with the new address to tell whether the buret stayed on the
        // same /24 subnet.
        public string glb_ipCon1 = "";
        public string glb_ipCon2 = "";
        public string glb_ipCon3 = "";
        
        /// <summary>
        /// The form starts disconnected, and only the connect boxes and button are enabled until a
        /// connection succeeds.
        /// </summary>
        public con_IP1()
        {
            InitializeComponent();
            // Focus starts on the last octet because the first three are prefilled with 192, 168
            // and 001.
            conn_IP4.Select();
        }

        private void btnCon_Click(object sender, EventArgs e)
        {
            connButtonTasks();
        }

        //Call the check and convert method to see if a valid IP has been entered in all sections
        //If valid then convert to desired string and return
        private string checkAndConvert(string ipSub)
        {
            // Returns the octet zero-padded to three digits, or "FAIL" when it does not parse or
            // lies outside 0 to 255. For example, "7" becomes "007" and "42" becomes "042".
            int tryVal = -1;
            try //Will get error if string cannot be converted to integer
            {
                // Mask spaces from a partly filled box, or an empty box, make this throw and so
                // give "FAIL".
                tryVal = Convert.ToInt32(ipSub);
            }
            catch (Exception)
            {
                return "FAIL";
            }
            if (tryVal > 255 || tryVal<0) //Valid IP string must be greater than 0 and less than 256
            {
                return "FAIL";
            }
            //If check is done then convert to desired string
            if (tryVal < 10)
            {
                return "00" + tryVal.ToString();
            }
            if (tryVal < 100)
            {
                return "0" + tryVal.ToString();
            }
            return tryVal.ToString();
        }

        //Same as check and convert but no leading zeroes
        private string checkAndConvertNoLead(string ipSub)
        {
            // Same checks as checkAndConvert, but the octet comes back unpadded, for example "007"
            // becomes "7", so the result can be joined into a dotted address.
            int tryVal = -1;
            try //Will get error if string cannot be converted to integer
            {
                tryVal = Convert.ToInt32(ipSub);
            }
            catch (Exception)
            {
                return "FAIL";
            }
            if (tryVal > 255 || tryVal < 0) //Valid IP string must be greater than 0 and less than 256
            {
                return "FAIL";
            }
            //If check is done then convert to desired string
            return tryVal.ToString();
        }

        //Process for button to set IP
        private void setButtonTasks()
        {
            // The set boxes are disabled first so that a second click cannot send another change
            // while this one is in progress.
            //Disable controls
            setIP1.Enabled = false;
            setIP2.Enabled = false;
            setIP3.Enabled = false;
            setIP4.Enabled = false;
            btnSet.Enabled = false;
            //Get strings from set IP boxes and do validity checks
            string sub1 = checkAndConvert(setIP1.Text);
            string sub2 = checkAndConvert(setIP2.Text);
            string sub3 = checkAndConvert(setIP3.Text);
            string sub4 = checkAndConvert(setIP4.Text);
            if (sub1 == "FAIL" || sub2 == "FAIL" || sub3 == "FAIL" || sub4 == "FAIL") //If invalid string then alert user and break
            {
                setIP1.Enabled = true;
                setIP2.Enabled = true;
                setIP3.Enabled = true;
                setIP4.Enabled = true;
                btnSet.Enabled = true;
                MessageBox.Show("IP is invalid!\nEnter the IP string in the format ### ### ### ### where 0<###<256.");
                return;
            }
            //Combine strings into proper string format
            string ipToSetToNoLead = sub1 + sub2 + sub3 + sub4;
            //As well as what we want to display to the user
            string ipToSetToLead = sub1 + "." + sub2 + "." + sub3 + "." + sub4;
            tsLabel.Text = "Trying to re-assign to: " + ipToSetToLead;
            // No reply is read after this command. The result is only judged by trying to
            // reconnect afterwards.
            comThread.setIP(ipToSetToNoLead); //Send the new IP address to the buret
            Thread.Sleep(500); //Need a bit of a wait before disconnecting (internal processing time)
            // The old connection is closed whatever happens, because the buret is no longer at the
            // old address.
            comThread.disconnect();

            //Check to see if the first three subsections of the current IP are the same as original...
            if (Convert.ToInt32(glb_ipCon1) == Convert.ToInt32(sub1) && Convert.ToInt32(glb_ipCon2) == Convert.ToInt32(sub2) && Convert.ToInt32(glb_ipCon3) == Convert.ToInt32(sub3))
            {
                Thread.Sleep(2000); //If true then we are now on the new address. Need some wait time before buret is pingable.
                //Convert everything (to be tidy)
                sub1 = checkAndConvertNoLead(setIP1.Text);
                sub2 = checkAndConvertNoLead(setIP2.Text);
                sub3 = checkAndConvertNoLead(setIP3.Text);
                sub4 = checkAndConvertNoLead(setIP4.Text);
                ipToSetToLead = sub1 + "." + sub2 + "." + sub3 + "." + sub4;
                //See if we can connect to the buret
                if (comThread.connect(ipToSetToLead))
                {
                    //On success alert user and re-enable set IP controls
                    MessageBox.Show("Successfully re-connected!\nBuret now at: " + ipToSetToLead);
                    // The button text is also the connection state that connButtonTasks tests, so
                    // it must be "Disconnect" or "Connect" exactly.
                    btnCon.Text = "Disconnect";
                    tsLabel.Text = "Re-connected at: " + ipToSetToLead;
                    setIP1.Enabled = true;
                    setIP2.Enabled = true;
                    setIP3.Enabled = true;
                    setIP4.Enabled = true;
                    btnSet.Enabled = true;
                }
                else
                {
                    //Otherwise alert the user what to do if trouble...
                    MessageBox.Show("Could not re-connect!\nTry:\n    >Turning buret on/off and re-connecting at the new and/or old address.");
                    btnCon.Text = "Connect";
                    tsLabel.Text = "Could not re-connect!";
                    // On failure the set controls stay disabled, since there is no connection to
                    // send a change through.
                    conn_IP1.Enabled = true;
                    conn_IP2.Enabled = true;
                    conn_IP3.Enabled = true;
                    conn_IP4.Enabled = true;
                }
                return;
            }

            //If we got here then the subnet changed so we cannot comfirm the buret is now on a new address. Need to reset adapter and try again.
            //Alert the user what to do, and go back to main screen
            MessageBox.Show("Subnet changed, unable to verify buret status until adapter change!\n\n  >Change adapter settings to:\n    I.P.Address: " + sub1 + "." + sub2 + "." + sub3 + ".1\n    Subnet Mask: 255.255.255.0 \n    Gateway: Blank \n  >Then switch buret off then on.\n  >Then attempt to reconnect to the new address: " + ipToSetToLead);
            tsLabel.Text = "Subnet change, unable to verify success/failure";
            btnCon.Text = "Connect";
            conn_IP1.Enabled = true;
            conn_IP2.Enabled = true;
            conn_IP3.Enabled = true;
            conn_IP4.Enabled = true;
        }

        //Tasks to do when connect/disconnect button is clicked
        private void connButtonTasks()
        {
            //If connect is clicked then go through connect routine
            if (btnCon.Text == "Connect")
            {
                //Disable controls
                conn_IP1.Enabled = false;
                conn_IP2.Enabled = false;
                conn_IP3.Enabled = false;
                conn_IP4.Enabled = false;
                // The button is disabled during the connect attempt, which blocks for up to two
                // seconds, to stop re-entry.
                btnCon.Enabled = false;
                //Perform validity checks on buret IP
                //Convert everything, exit if bad
                string sub1 = checkAndConvertNoLead(conn_IP1.Text);
                string sub2 = checkAndConvertNoLead(conn_IP2.Text);
                string sub3 = checkAndConvertNoLead(conn_IP3.Text);
                string sub4 = checkAndConvertNoLead(conn_IP4.Text);
                if (sub1 == "FAIL" || sub2 == "FAIL" || sub3 == "FAIL" || sub4 == "FAIL")
                {
                    conn_IP1.Enabled = true;
                    conn_IP2.Enabled = true;
                    conn_IP3.Enabled = true;
                    conn_IP4.Enabled = true;
                    btnCon.Enabled = true;
                    btnCon.Text = "Connect";
                    MessageBox.Show("IP is invalid!\nEnter the IP string in the format ### ### ### ### where 0<###<256.");
                    return;
                }
                string ipToConTo = sub1 + "." + sub2 + "." + sub3 + "." + sub4;
                tsLabel.Text = "Trying to connect to: " + ipToConTo;
                if (comThread.connect(ipToConTo))
                {
                    //If connection successfull then enable set IP controls, update title, and enable global strings for current IP
                    setIP1.Enabled = true;
                    setIP2.Enabled = true;
                    setIP3.Enabled = true;
                    setIP4.Enabled = true;
                    btnSet.Enabled = true;
                    tsLabel.Text = "Connected to: " + ipToConTo;
                    // These are stored only after a successful connect, so a later subnet
                    // comparison always uses the address that actually worked.
                    glb_ipCon1 = sub1;
                    glb_ipCon2 = sub2;
                    glb_ipCon3 = sub3;
                    btnCon.Enabled = true;
                    btnCon.Text = "Disconnect";
                    gb_misc.Enabled = true; //Enables misc group
                    // The firmware queries are sent only after this short pause, and they are
                    // blocking reads on the UI thread.
                    Thread.Sleep(100); //Get some micro-freeze time for commands to execture
                    // The master query must finish before the slave query, because replies are
                    // read in order from one socket.
                    lbl_master.Text = "Firmware (Master): " + comThread.getFirmware("M");
                    lbl_slave.Text = "Firmware (Slave): " + comThread.getFirmware("S");
                }
                else
                {
                    //Otherwise re-enable connection controls 
                    conn_IP1.Enabled = true;
                    conn_IP2.Enabled = true;
                    conn_IP3.Enabled = true;
                    conn_IP4.Enabled = true;
                    btnCon.Enabled = true;
                    tsLabel.Text = "Could not connect to: " + ipToConTo;
                }
            }
            //If disconnect was clicked then disconnect the socket, disable set IP controls, re-enable connection controls, update text
            else if (btnCon.Text == "Disconnect")
            {
                comThread.disconnect();
                setIP1.Enabled = false;
                setIP2.Enabled = false;
                setIP3.Enabled = false;
                setIP4.Enabled = false;
                btnSet.Enabled = false;
                gb_misc.Enabled = false; //Disables misc group
                conn_IP1.Enabled = true;
                conn_IP2.Enabled = true;
                conn_IP3.Enabled = true;
                conn_IP4.Enabled = true;
                btnCon.Enabled = true;
                btnCon.Text = "Connect";
                tsLabel.Text = "Disconnected";
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            setButtonTasks();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Ensure socket is disconnected
            comThread.disconnect();
        }

        private void conn_IP4_Validating(object sender, CancelEventArgs e)
        {

        }

        private void conn_IP4_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            conn_IP4.SelectionStart = 0;
            conn_IP4.SelectionLength = conn_IP4.Text.Length;
        }
        private void conn_IP3_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            conn_IP3.SelectionStart = 0;
            conn_IP3.SelectionLength = conn_IP3.Text.Length;
        }
        private void conn_IP2_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            conn_IP2.SelectionStart = 0;
            conn_IP2.SelectionLength = conn_IP2.Text.Length;
        }
        private void conn_IP1_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            conn_IP1.SelectionStart = 0;
            conn_IP1.SelectionLength = conn_IP1.Text.Length;
        }

        private void setIP1_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            setIP1.SelectionStart = 0;
            setIP1.SelectionLength = setIP1.Text.Length;
        }

        private void setIP2_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            setIP2.SelectionStart = 0;
            setIP2.SelectionLength = setIP2.Text.Length;
        }

        private void setIP3_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            setIP3.SelectionStart = 0;
            setIP3.SelectionLength = setIP3.Text.Length;
        }

        private void setIP4_Click(object sender, EventArgs e)
        {
            //Highlight contents of this box when clicked
            setIP4.SelectionStart = 0;
            setIP4.SelectionLength = setIP4.Text.Length;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
    }
}
