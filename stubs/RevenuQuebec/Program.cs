// Stand-in for Revenu Québec's TransmissionRelevesCL web service, which cannot be reached from here.
// It answers the one operation the library's client calls (TransmettreFichierReleveCL), over HTTPS with MTOM,
// with the element names and namespace of the contract classes in src/Transmission. It is not a WCF
// ServiceHost: Mono's cannot read the MTOM request that Mono's own client sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace RevenuQuebec
{
    static class Program
    {
        const string Ns = "http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/";
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        // Arguments: the address to listen on (https://localhost:PORT/), the transmission key it accepts,
        // the folder where the accepted files are kept, and the user name and password it accepts (HTTP Basic).
        static void Main(string[] args)
        {
            string cle = args[1], folder = args[2], user = args[3], password = args[4];
            Directory.CreateDirectory(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            listener.Start();
            Console.WriteLine("Listening on {0}", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    HttpListenerBasicIdentity identity = (HttpListenerBasicIdentity)context.User.Identity;
                    if (identity.Name == user && identity.Password == password)
                        Answer(context, cle, folder);
                    else
                    {
                        Console.WriteLine("Refused user {0}", identity.Name);
                        context.Response.StatusCode = 401;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Request failed: {0}", e.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context, string cle, string folder)
        {
            string cleRecue;
            byte[] fichier;
            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateMtomReader(context.Request.InputStream, Encoding.UTF8, XmlDictionaryReaderQuotas.Max))
            {
                reader.ReadToFollowing("CleTransmission", Ns);
                cleRecue = reader.ReadElementContentAsString();
                reader.ReadToFollowing("Fichier", Ns);
                fichier = reader.ReadElementContentAsBase64();
            }

            // One message for each check that fails: Id, Type, French and English descriptions.
            List<string[]> messages = new List<string[]>();
            if (cleRecue != cle)
                messages.Add(new[] { "1001", "E", "La clé de transmission est invalide.", "The transmission key is invalid." });
            if (fichier.Length == 0)
                messages.Add(new[] { "1002", "E", "Le fichier est vide.", "The file is empty." });
            else
            {
                try
                {
                    new XmlDocument().Load(new MemoryStream(fichier));
                }
                catch (XmlException e)
                {
                    messages.Add(new[] { "1003", "E", "Le fichier n'est pas un XML bien formé : " + e.Message, "The file is not well-formed XML: " + e.Message });
                }
            }

            string noReference = null;
            DateTime recu = DateTime.Now;
            recu = recu.AddTicks(-(recu.Ticks % TimeSpan.TicksPerSecond));
            if (messages.Count == 0)
            {
                // A new number unique to the folder; the file is kept under it.
                int n = Directory.GetFiles(folder).Length;
                do noReference = (++n).ToString("D8"); while (File.Exists(Path.Combine(folder, noReference + ".xml")));
                File.WriteAllBytes(Path.Combine(folder, noReference + ".xml"), fichier);
            }
            string codeRetour = messages.Count == 0 ? "00" : "99";
            Console.WriteLine("{0:s} {1} bytes: {2} {3}", recu, fichier.Length, codeRetour, noReference ?? messages.Count + " message(s)");

            string boundary = "uuid:" + Guid.NewGuid(), start = "body@" + Guid.NewGuid();
            context.Response.ContentType = "multipart/related; type=\"application/xop+xml\"; boundary=\"" + boundary
                + "\"; start=\"<" + start + ">\"; start-info=\"text/xml\"";
            using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateMtomWriter(context.Response.OutputStream, Encoding.UTF8, int.MaxValue, "text/xml", boundary, start, false, false))
            {
                writer.WriteStartElement("s", "Envelope", Soap);
                writer.WriteStartElement("s", "Body", Soap);
                writer.WriteStartElement("TransmissionFichier_OUT", Ns);
                writer.WriteElementString("CodeRetour", Ns, codeRetour);
                writer.WriteStartElement("Reference", Ns);
                if (noReference == null)
                    writer.WriteAttributeString("i", "nil", Xsi, "true");
                else
                {
                    writer.WriteElementString("NoReference", Ns, noReference);
                    writer.WriteElementString("DateHeureReference", Ns, XmlConvert.ToString(recu, XmlDateTimeSerializationMode.Local));
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Messages", Ns);
                foreach (string[] message in messages)
                {
                    writer.WriteStartElement("Message", Ns);
                    writer.WriteElementString("Id", Ns, message[0]);
                    writer.WriteElementString("Type", Ns, message[1]);
                    writer.WriteElementString("DescriptionFr", Ns, message[2]);
                    writer.WriteElementString("DescriptionAn", Ns, message[3]);
                    writer.WriteEndElement();
                }
                writer.WriteEndDocument();
            }
        }
    }
}
