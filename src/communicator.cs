using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace BuretAdministrator
{
    public class communicator
    {
        //The socket to creat
        public Socket sender;
        //Buffer to store received data in
        public byte[] bytes = new byte[1024];

        //Create a socket, and try to connect to the ip string provided
        //Return true or false depending on result
        public bool connect(string ipString)
        {
            //Define a new socket to use
            sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sender.ReceiveTimeout = 2000; //Give up on a reply after 2000 ms rather than freeze the window
            int port = 4000; //Can only connect on port 4000
            try
            {
                // This parse only validates the format, since BeginConnect below is given the
                // original string.
                IPAddress.Parse(ipString); //Will get an error here if string is wrong
                try
                {
                    //Try to connect using the sockets asynchronous initimate method, waiting up to 2000 ms.
                    IAsyncResult cont = sender.BeginConnect(ipString, port, null, null);
                    // A refused connect also signals the handle in time, so EndConnect must
                    // finish it without error as well.
                    if (cont.AsyncWaitHandle.WaitOne(2000, true))
                    {
                        try
                        {
                            sender.EndConnect(cont); //Throws if the connect was refused
                            return true;
                        }
                        catch (SocketException)
                        {}
                    }
                    // The socket is closed on timeout or refusal so that a late connect cannot
                    // leave it half open.
                    sender.Close();
                    return false;
                }
                catch (System.ArgumentNullException ax)
                {
                    MessageBox.Show(ax.ToString());
                    return false;
                }
                catch (SocketException ses)
                {
                    MessageBox.Show(ses.ToString());
                    return false;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                    return false;
                }
            }
            catch (Exception ex)
            {
                sender.Close(); //The address string was wrong, so the socket is not used
                MessageBox.Show(ex.ToString());
                return false;
            }
        }

        //Disconnect the socket
        public bool disconnect()
        {
            try
            {
                if (sender != null)
                {
                    // Shutdown throws on a socket that is already closed or never connected. The
                    // catches below turn that into a silent success.
                    sender.Shutdown(SocketShutdown.Both); //Shudown both send and recieve sockets
                    sender.Close(); //Then close
                }
            }
            catch (System.ArgumentNullException)
            {}
            catch (SocketException)
            {}
            catch (Exception)
            {}
            return true; //Return true always
        }

        //Send data to the buret
        private bool sendData(string command)
        {
            try
            {
                byte[] msg = Encoding.ASCII.GetBytes(command); //Convert to ASCII
                sender.Send(msg);
            }
            catch (System.ArgumentNullException ax)
            {
                MessageBox.Show(ax.ToString());
            }
            catch (SocketException ses)
            {
                MessageBox.Show(ses.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            // Callers ignore this return value, and it is false even after a successful send.
            return false;
        }

        //Get the IP from the buret
        public string getIP()
        {
            sendData("~M16"); //Send the command to the buret
            string data = "FAIL";
            try
            {
                data = getData(); //Get the data
            }
            catch (Exception)
            {
                data = "FAIL";
            }
            return data; //Return the raw data form buret
        }

        //Get the firmware version of the master or slave board
        public string getFirmware(string ver)
        {
            string data = "FAIL";
            if (ver == "M")
            {
                sendData("~M11"); //Send the firmware ID command for master board
                try
                {
                    // The firmware reply is expected to contain a 'v'. The text after the first
                    // 'v' is the version, and a reply with no 'v' gives "FAIL".
                    data = getData().Split('v')[1]; //Get the data (should be firmware verision)
                }
                catch (Exception)
                {
                    data = "FAIL";
                }
            }
            else if (ver == "S")
            {
                sendData("~S11"); //Send the firmware ID command for slave board
                try
                {
                    data = getData().Split('v')[1]; //Get the data (should be firmware verision)
                }
                catch (Exception)
                {
                    data = "FAIL";
                }
            }
            return data; //Return the raw data form buret
        }

        //To set the IP
        public void setIP(string ipToSet)
        {
            sendData("~M17" + ipToSet); //Send the command to the buret
            try
            {
                // The file goes to the current working directory and is overwritten on each send.
                // Any error while writing is ignored.
                System.IO.File.WriteAllText("LastIPSent.txt", ipToSet); //Log the IP the user is trying to send in case of error
            }
            catch(Exception)
            {}
        }

        //Read the data that should be available...
        private string getData()
        {
            try
            {
                // A single Receive returns whatever has arrived so far, so a reply split across
                // packets is truncated. Replies longer than 1024 bytes are also cut off.
                int bytesRec = sender.Receive(bytes);
                return Encoding.ASCII.GetString(bytes, 0, bytesRec);
            }
            catch (System.ArgumentNullException ax)
            {
                MessageBox.Show(ax.ToString());
            }
            catch (SocketException ses)
            {
                MessageBox.Show(ses.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            // On error this returns "NoData" rather than throwing, so the callers' catch blocks
            // only catch their own parsing errors.
            return "NoData";
        }
    }
}
