/*
 * Network helpers for a licence check. CheckxApp returns true without asking when the machine name
 * is DEVSERVER or IsOnline finds no network. Otherwise it posts the machine name, the passed name
 * and the entry assembly version to a checkxapp.php endpoint. It reads the reply as an expiry date
 * and returns false once the current time is past it. Upit sends the POST body and returns the
 * request without reading anything; Odgovor must be called on it afterwards to get the response
 * text.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Altetro
{
    public class Web
    {
      
        public static Boolean CheckxApp(string Naziv)
        {
            string name = SystemInformation.ComputerName;
            if (name == "DEVSERVER")
            {
                return true;
            }
            if (!IsOnline())
            {               
               return true;
            }
             string URL = Text.XAPPURL;
            string verzijaApp = Assembly.GetEntryAssembly().GetName().Version.ToString();
            string pocetak = "0?";
            // The request body has the form "0?<machine>;<Naziv>;<version>~".
            string textUpit = pocetak + name + ";" + Naziv + ";" + verzijaApp + "~";
            Encoding enc = Encoding.GetEncoding("windows-1250");
            Encoding iso = Encoding.UTF8;

            byte[] isoBytes = iso.GetBytes(textUpit);
            // The round trip through windows-1250 replaces characters that code page cannot hold
            // with its fallback characters before Upit re-encodes the text as UTF-8.
            byte[] myBytes = Encoding.Convert(iso, enc, isoBytes);
            string textUpitSend = enc.GetString(myBytes);

            
            string datumIstekaLicence = "";
            try
            {
                // Exceptions from the request are swallowed and leave datumIstekaLicence as "".
                datumIstekaLicence = Odgovor(Upit(URL + "checkxapp.php", textUpitSend)).Trim();
            }
            catch { }
            if (DateTime.Now > Convert.ToDateTime(datumIstekaLicence))
            {
                return false;
            } else
            {
                return true;
            }
        }
        public static Boolean IsOnline()
        {
            try
            {
                Ping ping = new Ping();
                PingReply pingStatus = ping.Send("google.com");
                // A reply, or an ICMP error reply, counts as online; any exception, such as failed
                // name resolution, counts as offline.
                if (pingStatus.Status == IPStatus.Success || pingStatus.Status == IPStatus.IcmpError)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static WebRequest Upit(string URL, string textUpit)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(textUpit);
            WebRequest webrequest = null;
            webrequest = WebRequest.Create(URL);
            webrequest.Credentials = CredentialCache.DefaultCredentials;
            webrequest.Method = "POST";
            webrequest.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            // ContentLength is set from the UTF-8 byte count before the request stream is opened
            // and written.
            webrequest.ContentLength = bytes.Length;
            Stream stream = webrequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            return webrequest;
        }

        public static String Odgovor(WebRequest request)
        {
            // GetResponse throws WebException on connection failures and on HTTP error statuses;
            // the whole body is then read as one string.
            WebResponse webResponse = request.GetResponse();
            Stream stream =  webResponse.GetResponseStream();
            StreamReader streamReader = new StreamReader(stream);
            string odgovor = streamReader.ReadToEnd();                          
            streamReader.Close();
            stream.Close();
            webResponse.Close();
            return odgovor;
        }
    }
}
