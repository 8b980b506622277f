/*
 * Runs TransmissionT5 end to end and checks which ref outputs it sets. The fields start at marker
 * values ("keep", -1, 1), so a test can tell which outputs the call wrote and which it left alone.
 * xUnit makes a new instance of the class for each test, so the markers start fresh each time.
 * Transmettre puts the content in a temporary file and always deletes it afterwards.
 * TransmettreFichier makes the call itself, so a test can pass a path directly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using T5LibSW1072;
using Xunit;

// Each test calls TransmissionT5 through InterfaceTransfer against the stand-in of stubs/RevenuQuebec,
// which .ci/run starts on https://localhost:8443/ with the key below and the user name "user", password "password".
public class TransferTests
{
    const string Url = "https://localhost:8443/";
    const string Cle = "CLE-TEST";

    String code = "keep", noReference = "keep", dateReference = "keep";
    Int32 id1 = -1, id2 = -1, id3 = -1;
    Byte type1 = 1, type2 = 1, type3 = 1;
    String desc1 = "keep", desc2 = "keep", desc3 = "keep";

    void Transmettre(Byte langueFr, string cle, string contenu, string password = "password")
    {
        // GetTempFileName creates an empty file with a unique name, and WriteAllText then replaces
        // its content.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, contenu);
        try { TransmettreFichier(langueFr, cle, path, password); }
        finally
        {
            // Sent or not, the file is released: it can be written again.
            File.WriteAllText(path, "");
            File.Delete(path);
        }
    }

    void TransmettreFichier(Byte langueFr, string cle, string path, string password)
    {
        InterfaceTransfer transfer = new Transfer();
        transfer.TransmissionT5(langueFr, "user", password, Url, cle, path, ref code, ref noReference, ref dateReference,
                                ref id1, ref type1, ref desc1, ref id2, ref type2, ref desc2, ref id3, ref type3, ref desc3);
    }

    [Fact]
    public void AcceptedFileGivesReferenceAndKeepsMessages()
    {
        Transmettre(0, Cle, "<Releves><T5 /></Releves>");

        Assert.Equal("00", code);
        Assert.Matches("^[0-9]+$", noReference);
        // The reference date must be exactly in the yyyyMMddHHmmss form, or ParseExact throws and
        // the test fails. The range only asks that it lies within two minutes of now.
        DateTime date = DateTime.ParseExact(dateReference, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
        Assert.InRange(date, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
        // The first message slot still holds its markers, so an accepted file is expected to write
        // no message.
        Assert.Equal(new object[] { -1, (Byte)1, "keep" }, new object[] { id1, type1, desc1 });

        // Each accepted file gets its own reference number.
        string premier = noReference;
        Transmettre(0, Cle, "<Releves />");
        Assert.NotEqual(premier, noReference);
    }

    [Fact]
    public void RefusedFileGivesEnglishMessagesAndKeepsReference()
    {
        // A wrong key with empty content fails two checks. Two messages are expected, and the
        // third slot must stay untouched. Language 1 is the value expected to give English
        // descriptions.
        Transmettre(1, "WRONG-KEY", "");

        Assert.NotEqual("00", code);
        Assert.Equal(new[] { "keep", "keep" }, new[] { noReference, dateReference });
        Assert.True(id1 > 0 && id2 > 0 && id1 != id2);
        Assert.Equal(new[] { (Byte)'E', (Byte)'E' }, new[] { type1, type2 });
        Assert.Contains("key", desc1);
        Assert.Contains("empty", desc2);
        Assert.Equal(new object[] { -1, (Byte)1, "keep" }, new object[] { id3, type3, desc3 });
    }

    [Fact]
    public void FileNotXmlGivesFrenchMessage()
    {
        Transmettre(0, Cle, "pas du XML");

        Assert.NotEqual("00", code);
        Assert.StartsWith("Le fichier n'est pas un XML bien formé", desc1);
        Assert.Equal("keep", desc2);
    }

    [Fact]
    public void WrongPasswordThrowsAndKeepsOutputs()
    {
        // A refused password must surface as a WebException, with the outputs still at their
        // markers.
        Assert.Throws<WebException>(() => Transmettre(0, Cle, "<Releves />", "wrong"));
        Assert.Equal("keep", code);
    }

    [Fact]
    public void MissingFileThrows()
    {
        // A fresh GUID name in the temp folder gives a path that does not exist. No file is
        // created, so no cleanup is needed.
        Assert.Throws<FileNotFoundException>(() => TransmettreFichier(0, Cle, Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"), "password"));
    }
}
