/*
 * Test harness around the app and a local POP3 server. Phone gives each test its own temporary
 * root holding external storage and private data, starts the app on a new Device at each Launch,
 * and reads and writes order-position files directly in the data directory; Position builds those
 * files from a template. Pop3Server runs a shell script against its own mail directory, delivers
 * mail by writing files into the maildir and reports what remains. Both delete their directories
 * on Dispose, and the assembly attribute makes tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HauRueck.Tests
{
    /// <summary>The app on the Device, with external storage and private data of its own.</summary>
    sealed class Phone : IDisposable
    {
        /// <summary>
        /// Each Phone gets a fresh, uniquely named temporary directory; Dispose removes it with
        /// everything inside.
        /// </summary>
        readonly string _root = Directory.CreateTempSubdirectory("haurueck").FullName;
        /// <summary>
        /// Null until Launch, so Run and Output throw NullReferenceException before the first
        /// launch. Each Launch replaces it.
        /// </summary>
        Device _device;

        public Phone()
        {
            // Invariant culture fixes how numbers are formatted in this process, for example a dot
            // in "0.77 Fm", as the assertions expect.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Creating DataDir up front lets Put work before the first launch; CreateDirectory
            // also creates the parent folders.
            Directory.CreateDirectory(DataDir);
        }

        public string AppDir => Path.Combine(_root, "sdcard", "HauRueck");

        public string DataDir => Path.Combine(AppDir, "Data");

        public string TempDir => Path.Combine(AppDir, "Temp");

        /// <summary>Starts the app as a new process and returns its first screen; by default then accepts the licence, as a user must first.</summary>
        public string Launch(bool acceptLicence = true)
        {
            // External storage and private data both live under the root. Anything kept only in
            // memory is lost with a new Device, while files carry over.
            _device = new Device(Path.Combine(AppContext.BaseDirectory, "HauRueck.dll"), Path.Combine(_root, "sdcard"), Path.Combine(_root, "data"));
            _device.Launch();
            var screen = _device.Screen();
            // Accepts only if the licence dialog is showing. The returned screen is the one from
            // before accepting.
            if (acceptLicence && screen.Contains("-- dialog: Lizenz --")) _device.Run("button positive");
            return screen;
        }

        public string Run(string command)
        {
            // The command's own output is dropped and the screen afterwards is returned; Output
            // does the opposite.
            _device.Run(command);
            return _device.Screen();
        }

        public string Output(string command) => _device.Run(command);

        /// <summary>
        /// Writes straight into DataDir, bypassing the app, so tests call it before Launch and the
        /// app reads the files at start.
        /// </summary>
        public void Put(string fileName, string xml) => File.WriteAllText(Path.Combine(DataDir, fileName), xml);

        public string Read(string fileName) => File.ReadAllText(Path.Combine(DataDir, fileName));

        public void SetPop3(int port)
        {
            Run("menu ActionSettings");
            foreach (var setting in new[] { "pop3_server 127.0.0.1", "pop3_port " + port, "pop3_user_name logger", "pop3_password secret" }) Run("pref " + setting);
            // Back leaves the settings, so the next command starts from the main screen.
            Run("back");
        }

        /// <summary>An order position file: one area, a rescue point, a contact, two cut pieces (the first with coordinates).</summary>
        public static string Position(string district, string retrieved = "2026-12-01T08:00:00", bool fetched = false, bool located = true, string note = "Zufahrt über Forstweg 3", bool contact = true)
            => $@"<?xml version=""1.0"" encoding=""utf-8""?>
<WoodLoggerOrderPosition DateTimeRetrieved=""{retrieved}"" ForestHolding=""Staatswald Nord"" Note=""{note}"">
  <WorkingArea ForestDistrict=""{district}"" Section=""12a"" />
  <Lumber Name=""Fichte"" Abbreviation=""Fi"" TreeGroup=""Conifer"" />
  <SizeGrade Abbreviation=""L2a"" From=""20"" To=""24"" />
  <RescuePoint Id=""{district}-12"" Description=""Parkplatz Waldweg"" Lat=""{(located ? "49.1" : "0")}"" Long=""{(located ? "8.5" : "0")}"" />
  <Contacts>{(contact ? @"<Contact><Name>Revierförster Müller</Name><Phones><Phone Number=""0171 1234567"" Connection=""Mobile"" /></Phones></Contact>" : "")}</Contacts>
  <WoodLoggerCutPieces>
    <WoodLoggerCutPiece Guid=""{district}-1"" Number=""1"" Amount=""1"" Length=""400"" Diameter=""30"" IsFetched=""{(fetched ? "true" : "false")}"" Lat=""{(located ? "49.101" : "0")}"" Long=""{(located ? "8.501" : "0")}""><GoodsGrade Name=""Normal"" Abbreviation=""B"" /></WoodLoggerCutPiece>
    <WoodLoggerCutPiece Guid=""{district}-2"" Number=""2"" Amount=""2"" Length=""500"" Diameter=""25"" Note=""am Weg""><GoodsGrade Name=""Fehlerhaft"" Abbreviation=""C"" /></WoodLoggerCutPiece>
  </WoodLoggerCutPieces>
</WoodLoggerOrderPosition>";

        public void Dispose() => Directory.Delete(_root, true);
    }

    /// <summary>Debian's dovecot as the POP3 server, through stubs/pop3/pop3.sh, for user logger with password secret.</summary>
    sealed class Pop3Server : IDisposable
    {
        /// <summary>
        /// Found by walking up from the test binaries to the folder that holds the solution file.
        /// </summary>
        static readonly string Script = Path.Combine(RepositoryRoot(), "stubs", "pop3", "pop3.sh");
        /// <summary>
        /// The script receives this directory and keeps the mailbox under mail/logger inside it.
        /// </summary>
        readonly string _dir = Directory.CreateTempSubdirectory("pop3").FullName;

        public Pop3Server()
        {
            // The port is chosen first and then passed to the script that starts the server on it.
            Port = FreePort();
            Bash("start " + _dir + " " + Port + " logger secret");
        }

        public int Port { get; }

        /// <summary>A port on 127.0.0.1 that nothing listens on.</summary>
        public static int FreePort()
        {
            // Port 0 makes the OS assign an unused loopback port. Stopping the listener frees that
            // port for the caller.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A maildir keeps unread mail in new and read mail in cur, so both are counted as still on
        /// the server.
        /// </summary>
        public string[] Mails => Directory.GetFiles(Path.Combine(_dir, "mail", "logger", "new")).Concat(Directory.GetFiles(Path.Combine(_dir, "mail", "logger", "cur"))).ToArray();

        /// <summary>Delivers a mail whose zip attachment (if any) holds the given entries.</summary>
        public void Deliver(string subject, string attachmentName = null, params (string Name, string Content)[] entries)
        {
            // A multipart/mixed message with boundary "b" and a plain text part, using CRLF line
            // endings as mail requires.
            var mail = new StringBuilder($"From: forst@example.org\r\nTo: logger@example.org\r\nSubject: {subject}\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b\"\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nAuftrag\r\n");
            // Without attachmentName the mail has only the text part, and any entries are ignored.
            if (attachmentName != null)
            {
                var zip = new MemoryStream();
                // leaveOpen true keeps the MemoryStream usable after the archive is disposed.
                // Disposing the archive completes the zip, so ToArray must come after this block.
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                {
                    foreach (var (name, content) in entries)
                    {
                        // Entry names are used verbatim, which lets tests add names such as
                        // "../outside.xml" or "dir/".
                        using var writer = new StreamWriter(archive.CreateEntry(name).Open());
                        writer.Write(content);
                    }
                }
                mail.Append($"--b\r\nContent-Type: application/zip\r\nContent-Disposition: attachment; filename=\"{attachmentName}\"\r\nContent-Transfer-Encoding: base64\r\n\r\n");
                // InsertLineBreaks wraps the base64 text every 76 characters, keeping lines within
                // mail limits.
                mail.Append(Convert.ToBase64String(zip.ToArray(), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            mail.Append("--b--\r\n");
            // A unique file name in new makes the message appear as one more unread mail.
            File.WriteAllText(Path.Combine(_dir, "mail", "logger", "new", Guid.NewGuid().ToString("N")), mail.ToString());
        }

        public void Dispose()
        {
            // The server is stopped before its directory is deleted.
            Bash("stop " + _dir);
            Directory.Delete(_dir, true);
        }

        void Bash(string arguments)
        {
            // Reading stderr to the end before waiting keeps a full pipe from blocking the script.
            // A non-zero exit throws with the script's error text.
            using var process = Process.Start(new ProcessStartInfo("bash", Script + " " + arguments) { RedirectStandardError = true });
            var error = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0) throw new InvalidOperationException("pop3.sh " + arguments + ": " + error);
        }

        static string RepositoryRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "HauRueck.sln"))) dir = dir.Parent;
            return dir.FullName;
        }
    }
}
