/*
 * Tests the FileLogger singleton against the HTML day files it writes under the configured log
 * root. Each test starts with that root deleted and builds the expected path of today's file from
 * the same settings. The tests then check the file's lines, the renaming of an oversized day file
 * and the page skeleton. One test also checks that nothing is written when logging is switched off
 * in configuration.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using FileLogger;
using Xunit;

namespace File_Logger.Tests
{
	// Uses the settings of App.config: logPath "testlogs", relative to the test's working folder.
	public class FileLoggerTests : IDisposable
	{
		readonly string logRoot = Path.GetFullPath(ConfigurationManager.AppSettings["logPath"]);
		readonly string dayFolder;
		readonly string dayFile;

		public FileLoggerTests()
		{
			// The expected day folder is logFolderName, then the year, then the month's English
			// name; the file is the two-digit day plus .html, so the fifth day of a month gives
			// 05.html.
			dayFolder = Path.Combine(logRoot, ConfigurationManager.AppSettings["logFolderName"],
				DateTime.Today.Year.ToString(), DateTime.Today.ToString("MMMM", new CultureInfo("en-US")));
			dayFile = Path.Combine(dayFolder, DateTime.Today.ToString("dd") + ".html");
			// xUnit builds a new instance for each test, so deleting here clears logs left by
			// earlier tests or runs before each test writes.
			Dispose();
		}

		public void Dispose()
		{
			if (Directory.Exists(logRoot))
				Directory.Delete(logRoot, true);
		}

		[Fact]
		public void LogMessageAppendsADivPerCallInTheColourOfItsType()
		{
			FileLogger.FileLogger logger = FileLogger.FileLogger.SingleInstance;
			logger.LogMessage("disk <b>full</b>", MessageType.Error);
			logger.LogMessage("saved", MessageType.Success);
			logger.LogMessage("low", MessageType.Warning);
			logger.LogMessage("started", MessageType.Log);
			logger.LogMessage("hello", MessageType.Info);
			// 42 names no MessageType; the last assert shows that such a value is written like
			// Info.
			logger.LogMessage("other", (MessageType)42);

			string[] lines = File.ReadAllLines(dayFile);
			Assert.Equal(6, lines.Length);
			Assert.Contains("background-color: #ff4d4d;", lines[0]);
			// The message is HTML-encoded, so markup in it appears as text rather than changing
			// the page.
			Assert.EndsWith(" : Error </b>disk &lt;b&gt;full&lt;/b&gt;</div>", lines[0]);
			Assert.Contains("background-color: #28a745;", lines[1]);
			Assert.EndsWith(" : Success </b>saved</div>", lines[1]);
			Assert.Contains("background-color: #ffc107;", lines[2]);
			Assert.EndsWith(" : Warning </b>low</div>", lines[2]);
			Assert.EndsWith(" : Log </b>started</div>", lines[3]);
			Assert.EndsWith(" : Info </b>hello</div>", lines[4]);
			Assert.EndsWith(" : Info </b>other</div>", lines[5]);
			// Log, Info and the unknown value share the plain black style, without a background
			// colour.
			for (int i = 3; i < 6; i++)
				Assert.StartsWith("<div style='width:100%; color: black;", lines[i]);
		}

		[Fact]
		public void ThreadsLoggingAtOnceKeepEveryEntry()
		{
			System.Threading.Tasks.Parallel.For(0, 400, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 4 },
				i => FileLogger.FileLogger.SingleInstance.LogMessage("entry " + i, MessageType.Log));

			// Counting whole div lines catches entries that concurrent writes would lose or run
			// together on one line.
			Assert.Equal(400, File.ReadAllLines(dayFile).Count(line => line.StartsWith("<div") && line.EndsWith("</div>")));
		}

		static void LogAnError()
		{
			FileLogger.FileLogger.SingleInstance.LogMessage("hidden", MessageType.Error);
		}

		[Fact]
		public void LogMessageWritesNothingWhenLoggingIsOff()
		{
			// ConfigurationManager reads its settings once per AppDomain, so the call runs in one whose
			// configuration has "islogging" false.
			string configuration = Path.GetTempFileName();
			// Copies the test's own configuration with only the islogging value changed, so every
			// other setting stays the same.
			File.WriteAllText(configuration, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
				.Replace("\"islogging\" value=\"true\"", "\"islogging\" value=\"false\""));
			AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configuration };
			AppDomain domain = AppDomain.CreateDomain("logging off", null, setup);
			try
			{
				// LogAnError is static, so the delegate carries no test instance across the domain
				// boundary.
				domain.DoCallBack(LogAnError);
			}
			finally
			{
				// Unloading and deleting in finally leaves no extra domain or temporary file, even
				// when the call throws.
				AppDomain.Unload(domain);
				File.Delete(configuration);
			}
			// The constructor removed the log root, so its absence shows that the call created no
			// folder and no file.
			Assert.False(Directory.Exists(logRoot));
		}

		[Fact]
		public void DayFileOverTheLimitIsRenamedBeforeTheNextWrite()
		{
			Directory.CreateDirectory(dayFolder);
			// Fills a day file close to the limit: as the asserts below show, the next entry does
			// not yet trigger a rename, but the one after does.
			File.WriteAllText(dayFile, new string('x', 1109000));

			FileLogger.FileLogger.SingleInstance.LogMessage("at the limit", MessageType.Log);
			// Only names with an underscore are renamed copies, and none exists after the first
			// write.
			Assert.Empty(Directory.GetFiles(dayFolder, "*_*.html"));

			FileLogger.FileLogger.SingleInstance.LogMessage("over the limit", MessageType.Log);
			// The renamed copy keeps the day number, followed by an underscore and a suffix.
			string[] renamed = Directory.GetFiles(dayFolder, DateTime.Today.ToString("dd") + "_??????.html");
			Assert.Single(renamed);
			// The copy holds the old content, including the entry written at the limit.
			Assert.EndsWith("at the limit</div>", File.ReadAllText(renamed[0]).TrimEnd());
			// The new day file starts over and holds only the entry that triggered the rename.
			Assert.Single(File.ReadAllLines(dayFile));
		}

		[Fact]
		public void CreateHtmlFileReplacesAFileWithThePageSkeleton()
		{
			Directory.CreateDirectory(logRoot);
			string page = Path.Combine(logRoot, "page.html");
			// Writes 2400 characters of stale text, so a page that createHtmlFile appended to
			// would still contain it.
			File.WriteAllText(page, string.Concat(Enumerable.Repeat("stale ", 400)));

			FileLogger.FileLogger.createHtmlFile(page);

			string html = File.ReadAllText(page);
			Assert.StartsWith("<!DOCTYPE html>", html);
			Assert.Contains("<title> Page Title </title>", html);
			Assert.EndsWith("</html>", html.TrimEnd());
			// Shows that createHtmlFile overwrote the file rather than appending to it.
			Assert.DoesNotContain("stale", html);
		}
	}
}
