// Stand-in for EmailApi.MAPI (Simple MAPI: hands a message to the local mail client): writes the message with its attachments as an .eml file and opens it, so the user sends it from there.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace EmailApi
{
    public class MAPI
    {
        private readonly List<string> _empfaenger = new List<string>();
        private readonly List<string> _anhaenge = new List<string>();

        /// <summary>
        ///     Ordner, in den die Nachrichten geschrieben werden
        /// </summary>
        public static string Ordner = Path.Combine(Path.GetTempPath(), "EmailApi");

        public bool AddRecipientTo(string email)
        {
            _empfaenger.Add(email);
            return true;
        }

        public bool AddAttachment(string strAttachmentFileName)
        {
            _anhaenge.Add(strAttachmentFileName);
            return true;
        }

        /// <summary>
        ///     Schreibt die Nachricht (MIME, als Entwurf markiert) und öffnet sie mit dem Mailprogramm; 0 wie MAPI bei Erfolg
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            const string grenze = "----=_EmailApi_Teil";
            var text = new StringBuilder();
            text.Append("To: ").Append(string.Join(", ", _empfaenger)).Append("\r\n");
            text.Append("Subject: =?utf-8?B?").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(strSubject ?? ""))).Append("?=\r\n");
            text.Append("X-Unsent: 1\r\nMIME-Version: 1.0\r\n");
            text.Append("Content-Type: multipart/mixed; boundary=\"").Append(grenze).Append("\"\r\n\r\n");
            text.Append("--").Append(grenze).Append("\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            text.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(strBody ?? ""), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            foreach (var anhang in _anhaenge)
            {
                var name = Path.GetFileName(anhang);
                text.Append("--").Append(grenze).Append("\r\nContent-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
                text.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\nContent-Transfer-Encoding: base64\r\n\r\n");
                text.Append(Convert.ToBase64String(File.ReadAllBytes(anhang), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            text.Append("--").Append(grenze).Append("--\r\n");

            Directory.CreateDirectory(Ordner);
            var datei = Path.Combine(Ordner, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");
            File.WriteAllText(datei, text.ToString(), new UTF8Encoding(false));
            try
            {
                Process.Start(new ProcessStartInfo(datei) { UseShellExecute = true });
            }
            catch (Exception)
            {
                // kein Programm für .eml: die Datei bleibt im Ordner
            }
            return 0;
        }
    }
}
