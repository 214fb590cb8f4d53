// The error report dialog (002 fr_ErrorCatching) mailing through Utils.Misc.Mailer to a small
// SMTP receiver that this test runs on 127.0.0.1: it takes mail only after STARTTLS, with a
// certificate made for the test, which the test alone trusts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Components.ErrorCatching;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each test shows the real dialog and drives it through its own click handlers, and the mail
    /// it sends ends up in a Receiver running on a thread of its own.
    /// </summary>
    public class ErrorReportTests
    {
        /// <summary>
        /// Takes SMTP sessions on a free local port and keeps each message's data.
        /// </summary>
        sealed class Receiver
        {
            /// <summary>
            /// Port 0 lets the system choose a free port, which Port reads back once the listener
            /// has started.
            /// </summary>
            readonly TcpListener vListener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Both the server thread and the test read or write this list, and each access is
            /// under a lock on it.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public Receiver()
            {
                vListener.Start();
                // A background thread lets the process end while Serve is still waiting for the
                // next connection in its endless loop.
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start();
            }

            public int Port { get { return ((IPEndPoint)vListener.LocalEndpoint).Port; } }

            void Serve()
            {
                while (true)
                {
                    // Sessions are served one at a time: the next client is accepted only after
                    // the current one ends.
                    using (TcpClient client = vListener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 localhost");
                        string line;
                        bool secure = false;
                        while ((line = reader.ReadLine()) != null)
                        {
                            string verb = line.Split(' ')[0].ToUpperInvariant();
                            // The "250-" line continues the reply and "250 " ends it, so STARTTLS
                            // is the last extension listed.
                            if (verb == "EHLO") { writer.WriteLine("250-localhost"); writer.WriteLine("250 STARTTLS"); }
                            else if (verb == "STARTTLS")
                            {
                                // The 220 reply goes out in plain text; after it the same network
                                // stream is wrapped in an SslStream and the reader and writer are
                                // replaced, so the rest of the session is encrypted with the test
                                // certificate.
                                writer.WriteLine("220 go on");
                                SslStream tls = new SslStream(stream);
                                tls.AuthenticateAsServer(Certificate);
                                reader = new StreamReader(tls, Encoding.ASCII);
                                writer = new StreamWriter(tls, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                                secure = true;
                            }
                            else if (verb == "MAIL" && !secure) writer.WriteLine("530 STARTTLS first");
                            else if (verb == "DATA")
                            {
                                writer.WriteLine("354 go on");
                                StringBuilder data = new StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                                lock (Messages) Messages.Add(data.ToString());
                                writer.WriteLine("250 kept");
                            }
                            else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
                            else writer.WriteLine("250 ok");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The certificate is made once, when the class is first used, and both the receiver and
        /// the validation callback compare against it.
        /// </summary>
        static readonly X509Certificate2 Certificate = MakeCertificate();

        /// <summary>
        /// Runs openssl twice in a new temporary folder: first a self-signed certificate and key
        /// for localhost, then a PKCS#12 file protected by the same password that is passed to the
        /// X509Certificate2 constructor. Standard error is read to its end before WaitForExit, so
        /// the process cannot stall on a full pipe.
        /// </summary>
        static X509Certificate2 MakeCertificate()
        {
            string folder = Path.Combine(Path.GetTempPath(), "phoenix-tls-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string args in new[] {
                "req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 2 -keyout key.pem -out cert.pem",
                "pkcs12 -export -inkey key.pem -in cert.pem -out cert.pfx -passout pass:phoenix -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1" })
                using (Process openssl = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
                {
                    openssl.StandardError.ReadToEnd();
                    openssl.WaitForExit();
                }
            return new X509Certificate2(Path.Combine(folder, "cert.pfx"), "phoenix");
        }

        static ErrorReportTests()
        {
            // The callback is process-wide and accepts a server certificate only when its hash
            // equals the test certificate's hash.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && certificate.GetCertHashString() == Certificate.GetCertHashString();
        }

        /// <summary>
        /// The exception is actually thrown and caught, so it carries a stack trace like a real
        /// error.
        /// </summary>
        static Exception Thrown()
        {
            try { throw new InvalidOperationException("Base introuvable"); }
            catch (Exception e) { return e; }
        }

        /// <summary>
        /// The dialog is pointed at the local receiver with an empty password and shown before the
        /// test clicks it.
        /// </summary>
        static fr_ErrorCatching Dialog(int port)
        {
            fr_ErrorCatching dialog = new fr_ErrorCatching();
            dialog.SMTPServer = "127.0.0.1";
            dialog.SMTPPort = port;
            dialog.SMTPPassword = "";
            dialog.ExceptionToDisplay = Thrown();
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Returns a handler for the next form shown, the copy: it fills tb_Error when a note is
        /// given, then posts the button's handler with BeginInvoke so that the click runs later
        /// from the message loop rather than inside the handler.
        /// </summary>
        static Action<Form> Note(string note, string button)
        {
            return delegate(Form copy)
            {
                if (note != null) TestSupport.Field<TextBox>(copy, "tb_Error").Text = note;
                copy.BeginInvoke(new Action(() => TestSupport.Call(copy, button, null, EventArgs.Empty)));
            };
        }

        [Fact]
        public void TheReportIsMailedWithTheNoteOnYesAndWithoutItOnNo()
        {
            TestSupport.OnUiThread(() =>
            {
                Receiver receiver = new Receiver();
                fr_ErrorCatching dialog = Dialog(receiver.Port);
                Assert.Contains("Base introuvable", TestSupport.Field<TextBox>(dialog, "tb_Error").Text);
                // The handler is queued before Click_Send, because clicking Send is what shows the
                // form it answers.
                TestSupport.Answer(Note("La base a disparu", "Click_Send"));
                TestSupport.Call(dialog, "Click_Send", null, EventArgs.Empty);

                dialog = Dialog(receiver.Port);
                // The second report is closed with Click_Cancel on the copy, and the test expects
                // it mailed without the typed note.
                TestSupport.Answer(Note("Non envoyée", "Click_Cancel"));
                TestSupport.Call(dialog, "Click_Send", null, EventArgs.Empty);

                // The receiver runs on its own thread, so messages are pumped until both mails
                // have arrived.
                TestSupport.Pump(() => { lock (receiver.Messages) return receiver.Messages.Count == 2; });
                Assert.Contains("Base introuvable", receiver.Messages[0]);
                Assert.Contains("La base a disparu", receiver.Messages[0]);
                Assert.Contains("error.reports@mail.example", receiver.Messages[0]);
                Assert.Contains("Subject: Error Reporting", receiver.Messages[0]);
                Assert.DoesNotContain("From: \"Error Reporting\"", receiver.Messages[0]);
                Assert.Contains("Base introuvable", receiver.Messages[1]);
                Assert.DoesNotContain("Non envoy", receiver.Messages[1]);
            });
        }

        [Fact]
        public void AFailedSendingIsShownAndNothingHangs()
        {
            TestSupport.OnUiThread(() =>
            {
                // A listener is started and stopped again to obtain a port that nothing listens
                // on, so the connection is refused.
                TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
                closed.Start();
                int port = ((IPEndPoint)closed.LocalEndpoint).Port;
                closed.Stop();
                fr_ErrorCatching dialog = Dialog(port);
                // The first answer clicks Send on the copy and the second closes the error box
                // with OK; seen collects the texts shown, and the error box text is its second
                // entry.
                List<string> seen = TestSupport.Answer(Note(null, "Click_Send"), TestSupport.Close(DialogResult.OK));
                TestSupport.Call(dialog, "Click_Send", null, EventArgs.Empty);
                Assert.Contains("Erreur d'envoi de mail", seen[1]);
            });
        }
    }
}
