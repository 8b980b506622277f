/*
 * Sends one file to a SOAP service over WCF and returns the reply through ref parameters. Each
 * TransmissionT5 call builds a client on the binding that the constructor sets up, streams the
 * file, then copies the return code, reference and up to three messages into the caller's
 * variables. ClassInterfaceType.None exposes the class to COM only through InterfaceTransfer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using System.ServiceModel;

using T5LibSW1072.Transmission;


namespace T5LibSW1072
{
	/// <summary>Summary description for WebService1.</summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class Transfer : MarshalByRefObject, InterfaceTransfer
    {
        BasicHttpBinding binding = new BasicHttpBinding();

        ServiceHost host = new ServiceHost(typeof(MyService), new Uri("https://www.services.mrq.gouv.qc.ca/"));

        public Transfer()
        {
            binding.Name = "BasicHttpBinding_ITransmissionFichierReleveCL";
            // MTOM with streamed transfer sends the file as a binary part read from the stream,
            // without loading it whole into memory.
            binding.MessageEncoding = WSMessageEncoding.Mtom;
            binding.TextEncoding = System.Text.Encoding.UTF8;
            binding.TransferMode = TransferMode.Streamed;
            // Transport mode needs an https URL; Basic sends the user name and password set on
            // ClientCredentials in the HTTP header.
            binding.Security.Mode = BasicHttpSecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
        }

        void InterfaceTransfer.TransmissionT5(Byte t5LangueFr, String t5UserName, String t5Password, String t5URL, String t5CleTrans, String t5FilePath,                                ref String t5CodeRetour, ref String t5NoReference, ref String t5DateReference,                              ref Int32 t5ErreurId1, ref Byte t5ErreurType1, ref String t5ErreurDesc1,                                                     ref Int32 t5ErreurId2, ref Byte t5ErreurType2, ref String t5ErreurDesc2,                                                     ref Int32 t5ErreurId3, ref Byte t5ErreurType3, ref String t5ErreurDesc3)
        {
            EndpointAddress endPoint = new EndpointAddress(t5URL);
            TransmissionFichierReleveCLClient t5 = new TransmissionFichierReleveCLClient(binding, endPoint);
            
            // Credentials Rev Quebec
            t5.ClientCredentials.UserName.UserName = t5UserName;
            t5.ClientCredentials.UserName.Password = t5Password;

            // FileMode.Open throws if the path doesn't exist, before any network call; the finally
            // block closes the stream whether or not the call succeeds.
            FileStream file = new FileStream(t5FilePath, FileMode.Open, FileAccess.Read);

            Reference reference;
            Message[] messages;

            try
            {
                t5CodeRetour = t5.TransmettreFichierReleveCL(t5CleTrans, file, out reference, out messages);
                // Close on success and Abort on any failure, so a faulted channel isn't closed
                // gracefully; the exception is rethrown unchanged.
                t5.Close();
            }
            catch
            {
                t5.Abort();
                throw;
            }
            finally
            {
                file.Close();
            }

            // Reference fields are copied only for return code "00"; otherwise both reference
            // slots keep what the caller passed in.
            if (t5CodeRetour == "00")
            {
                t5NoReference = reference.NoReference;
                // Produces a 14-digit year, month, day, hour, minute and second string with no
                // separators.
                t5DateReference = String.Format("{0:yyyyMMddHHmmss}", reference.DateHeureReference);
            }

            // Only the first three messages are copied; extra ones are dropped and unused slots
            // keep their incoming values.
            if (messages != null)
            {
                if (messages.Length >= 1)
                {
                    // When Id isn't a valid integer, TryParse sets the id to 0.
                    Int32.TryParse(messages[0].Id, out t5ErreurId1);
                    // Keeps only the code of Type's first character, cast to a byte.
                    t5ErreurType1 = (Byte)messages[0].Type[0];

                    // A language flag of 0 selects DescriptionFr; any other value selects
                    // DescriptionAn.
                    if (t5LangueFr == 0) t5ErreurDesc1 = messages[0].DescriptionFr; else t5ErreurDesc1 = messages[0].DescriptionAn;
                }

                if (messages.Length >= 2)
                {
                    Int32.TryParse(messages[1].Id, out t5ErreurId2);
                    t5ErreurType2 = (Byte)messages[1].Type[0];

                    if (t5LangueFr == 0) t5ErreurDesc2 = messages[1].DescriptionFr; else t5ErreurDesc2 = messages[1].DescriptionAn;
                }

                if (messages.Length >= 3)
                {
                    Int32.TryParse(messages[2].Id, out t5ErreurId3);
                    t5ErreurType3 = (Byte)messages[2].Type[0];

                    if (t5LangueFr == 0) t5ErreurDesc3 = messages[2].DescriptionFr; else t5ErreurDesc3 = messages[2].DescriptionAn;
                }
            }
        }


        private class MyService : IEcho
        {
            public string Echo(string s)
            {
                return s;
            }
        }

        [ServiceContract]
        private interface IEcho
        {
            [OperationContract]
            string Echo(string s);
        }
    }
}
