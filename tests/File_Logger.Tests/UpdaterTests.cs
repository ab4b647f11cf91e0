/*
 * Tests Updater's version check and download through a local HTTP proxy. The constructor starts a
 * listener on a free loopback port, makes it the process-wide default web proxy and serves
 * requests on a background thread. Each request line is recorded and answered from the site
 * dictionary by path, with 404 for unknown paths. Dispose restores the old proxy and stops the
 * listener, which ends the serving thread through the exceptions it catches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace File_Logger.Tests
{
	// Plays the proxy that stubs/update-server.py plays for the program: answers the requests for the
	// update homepage with the files the test puts here, by path.
	public class UpdaterTests : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system choose a free port, which the constructor reads back when it sets
		/// the proxy.
		/// </summary>
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
		readonly Dictionary<string, byte[]> site = new Dictionary<string, byte[]>();
		readonly List<string> requests = new List<string>();

		public UpdaterTests()
		{
			listener.Start();
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			WebRequest.DefaultWebProxy = oldProxy;
			listener.Stop();
		}

		void Serve()
		{
			try
			{
				while (true)
					using (TcpClient client = listener.AcceptTcpClient())
					{
						NetworkStream stream = client.GetStream();
						StreamReader reader = new StreamReader(stream, Encoding.ASCII);
						string request = reader.ReadLine();
						// Skips the header lines up to the blank line that ends the request; no
						// request body is read.
						while (!string.IsNullOrEmpty(reader.ReadLine())) { }
						lock (requests)
							requests.Add(request);

						// A request sent through a proxy carries the full URL, so the path is
						// taken from it.
						string path = new Uri(request.Split(' ')[1]).AbsolutePath;
						byte[] body = site.ContainsKey(path) ? site[path] : new byte[0];
						string head = (site.ContainsKey(path) ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
							+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
						// head is ASCII, so its length in characters equals its length in bytes.
						stream.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
						stream.Write(body, 0, body.Length);
					}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		Updater UpdaterWithPage(string page)
		{
			// Both the version check and the theory cases read this page at /file_logger.html.
			site["/file_logger.html"] = Encoding.ASCII.GetBytes(page);
			// as MainForm.timerStartup_Tick sets it
			return new Updater { currentVersion = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_VERSION] };
		}

		[Fact]
		public void NewerVersionIsFoundAndItsFileDownloaded()
		{
			Updater updater = UpdaterWithPage("<html><body>\r\n<p>Version: 1.0.1</p>\r\n</body></html>");

			Assert.Equal(Updater.StateCode.NEW_VERSION_AVAILABLE, updater.checkUpdate("file_logger.html"));
			Assert.Equal("1.0.1", updater.newVersion);
			// The request goes to the update host for the page, with a query string after the file
			// name.
			Assert.StartsWith("GET http://www.updates.example/file_logger.html?", requests[0]);

			// Just over a million bytes; Mono's response stream takes a couple of minutes byte by byte.
			byte[] program = new byte[1000001];
			// A fixed seed makes the download content the same in every run.
			new Random(1).NextBytes(program);
			site["/tools/file_logger/ver_1_0_1/en/FileLogger.exe"] = program;
			updater.newVersionURL = "tools/file_logger/ver_1_0_1/en/FileLogger.exe";
			Assert.Equal(program, updater.getUpdate());
		}

		/// <summary>
		/// Cases: a version outside a p element is a format error, an empty file name gives no
		/// version file, and a current version with only two parts gives no current version; equal
		/// versions mean up to date.
		/// </summary>
		[Theory]
		[InlineData("<p>Version: 1.0.0</p>", "file_logger.html", "1.0.0", Updater.StateCode.APPLICATION_UP_TO_DATE)]
		[InlineData("Version: 1.0.1", "file_logger.html", "1.0.0", Updater.StateCode.ERROR_VERSION_FORMAT)]
		[InlineData("<p>Version: 1.0.1</p>", "", "1.0.0", Updater.StateCode.ERROR_NO_VER_FILE)]
		[InlineData("<p>Version: 1.0.1</p>", "file_logger.html", "1.0", Updater.StateCode.ERROR_NO_CURRENT_VERSION)]
		public void PagesThatOfferNoUpdateGiveTheirStateCode(string page, string versionFile, string currentVersion, object expected)
		{
			Updater updater = UpdaterWithPage(page);
			updater.currentVersion = currentVersion;

			Assert.Equal(expected, updater.checkUpdate(versionFile));
		}

		[Fact]
		public void NoAnswerFromTheHomepageGivesNothingToDownload()
		{
			// With the listener stopped, connecting to the proxy fails, so the check reports the
			// homepage unreachable and the download returns null.
			listener.Stop();
			Updater updater = UpdaterWithPage("<p>Version: 1.0.1</p>");
			updater.newVersionURL = "tools/file_logger/ver_1_0_1/en/FileLogger.exe";

			Assert.Equal(Updater.StateCode.ERROR_ACCESS_HOMEPAGE, updater.checkUpdate("file_logger.html"));
			Assert.Null(updater.getUpdate());
		}
	}
}
