// RAU stand-in: a console program that stands in for the dimming system's Remote Access Unit,
// which is not here. It listens on 127.0.0.1, TCP port 4000+n for port COMn (where the Rs232
// stand-in looks for it), takes one connection after another and keeps its state between them.
// It walks the unit's menus (banner, password, main menu, host menu, command mode), answers with
// the texts the program expects, and prints one line for each thing it did.
//   mono RauStandIn.exe [COMn] [password]     (COM1 and 1234 by default)
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace RauStandIn
{
    class Program
    {
        const string Banner = "Brightvale Stagecraft, Controls division.\r\rPROTOCOL SERIES DIMMING SYSTEMS.\rBY J. D. R.\r\rREMOTE ACCESS UNIT READY.\r\rTYPE Password & HIT [ENTER]: \r";
        const string MainMenu = "********* MAIN MENU **********\r[1]    Host RAU Menu.\r[2]    Station Module Menu.\r[3]    Dimmer Module Menu.\r[4]    Patch Panel Menu.\r[5]    File Transfer Utility.\r[6]    General Diagnostics Menu.\r[10]   LOG OFF.\r\rTYPE CHOICE & HIT [ENTER]: \r";
        const string HostMenu = "********* HOST RAU MENU **********\r[1]    Modify Site Password.\r[2]    View Current System Configuration.\r[3]    Modify Current System Configuration.\r[4]    Auto-Detect Current Active Configuration.\r[5]    Copy Auto-Detect Results to Current Configuration.\r[6]    Save to RAU Memory.\r[7]    Send Configuration to Individual Nodes.\r[8]    About RAU.\r[9]    Default to Factory Settings.\r[10]   GO TO COMMAND MODE.\r[11]   Exit To Main Menu.\r\rTYPE CHOICE & HIT [ENTER]: \r";
        const string Prompt = "RAU>\r";
        const string ChoicePrompt = "TYPE CHOICE & HIT [ENTER]: \r";

        enum State { LoggedOff, Password, MainMenu, HostMenu, CommandMode }

        static string password;
        static State state = State.LoggedOff;

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0].ToUpper() : "COM1";
            password = args.Length > 1 ? args[1] : "1234";
            int tcpPort = 4000 + int.Parse(port.Substring(3));
            TcpListener listener = new TcpListener(IPAddress.Loopback, tcpPort);
            listener.Start();
            Console.WriteLine("RAU stand-in on " + port + " (127.0.0.1:" + tcpPort + "), password " + password);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Serve(client.GetStream());
                }
            }
        }

        /// <summary>
        /// Reads lines ending in "\r" until the program closes the port.
        /// </summary>
        static void Serve(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            byte[] buffer = new byte[1024];
            int n;
            try
            {
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, n))
                    {
                        if (c != '\r')
                        {
                            line.Append(c);
                            continue;
                        }
                        string answer = Answer(line.ToString());
                        line.Length = 0;
                        if (answer.Length > 0)
                        {
                            byte[] bytes = Encoding.ASCII.GetBytes(answer);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // The program dropped the connection; the unit keeps its state for the next one.
            }
        }

        static string Answer(string line)
        {
            switch (state)
            {
                case State.LoggedOff:
                    state = State.Password;
                    return Banner;
                case State.Password:
                    if (line == password)
                    {
                        Console.WriteLine("logged on");
                        state = State.MainMenu;
                        return MainMenu;
                    }
                    Console.WriteLine("wrong password, logged off");
                    state = State.LoggedOff;
                    return "INVALID PASSWORD.\r";
                case State.MainMenu:
                    if (line == "1")
                    {
                        state = State.HostMenu;
                        return HostMenu;
                    }
                    return "INVALID CHOICE.\r" + ChoicePrompt;
                case State.HostMenu:
                    if (line == "10")
                    {
                        Console.WriteLine("command mode ON");
                        state = State.CommandMode;
                        return Prompt;
                    }
                    return "INVALID CHOICE.\r" + ChoicePrompt;
                default:
                    return Command(line);
            }
        }

        static string Command(string line)
        {
            Match m;
            if ((m = Regex.Match(line, @"^\*PSTR=(\d+)\*TSTC$")).Success)
            {
                Console.WriteLine("preset " + int.Parse(m.Groups[1].Value) + " recalled");
            }
            else if ((m = Regex.Match(line, @"^\*PSTS=(\d+)\*.*TSTC$")).Success)
            {
                Console.WriteLine("preset " + int.Parse(m.Groups[1].Value) + " saved");
            }
            else if (line == "*GRPALL*ON*TSTC")
            {
                Console.WriteLine("all loads ON");
            }
            else if (line == "*GRPALL*OF*TSTC")
            {
                Console.WriteLine("all loads OFF");
            }
            else if (line == "*MENU")
            {
                Console.WriteLine("command mode OFF, logged off");
                state = State.LoggedOff;
                return "";
            }
            else
            {
                Console.WriteLine("unknown command " + line);
                return "ERROR: UNKNOWN COMMAND.\r" + Prompt;
            }
            return Prompt;
        }
    }
}
