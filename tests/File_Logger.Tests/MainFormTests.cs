using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using File_Logger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace File_Logger.Tests
{
	public class MainFormTests : IDisposable
	{
		readonly string oldDirectory = Environment.CurrentDirectory;
		readonly string folder = Path.Combine(Path.GetTempPath(), "file_logger_tests_" + Guid.NewGuid().ToString("N"));

		public MainFormTests()
		{
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = oldDirectory;
			Directory.Delete(folder, true);
		}

		static T Field<T>(MainForm form, string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static void Call(MainForm form, string name, params object[] arguments)
		{
			typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
		}

		[Fact]
		public void StartShowsTheTextsOfTheSavedLanguage()
		{
			using (MainForm form = new MainForm())
				Assert.Equal("Ready", Field<ToolStripLabel>(form, "toolStripLabel").Text);

			File.WriteAllBytes("file logger.set", new byte[] { 0 });
			using (MainForm form = new MainForm())
			{
				Assert.Equal("Bereit", Field<ToolStripLabel>(form, "toolStripLabel").Text);
				Assert.Equal("Anwendung", Field<ToolStripMenuItem>(form, "anwendungToolStripMenuItem").Text);
			}
		}
	}
}
