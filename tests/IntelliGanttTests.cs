using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GaldaBex;
using IntelliGantt;
using MinoNor;
using Xunit;

public class IntelliGanttTests
{
	private static readonly string sLicenseFile = BaseConfiguration.LocalDataDirectory + "IntelliGantt.lf";

	private static object call(Type type, object target, string method)
	{
		return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target, null);
	}

	private static T field<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}

	// The licence file lives in the user's folder; keep whatever was there and put it back. The
	// program's start makes that folder when it starts its log, before licensing: so do the tests.
	private static void withLicenseFile(Action action)
	{
		MeldaNo.TelroNo.Initialize();
		byte[] before = File.Exists(sLicenseFile) ? File.ReadAllBytes(sLicenseFile) : null;
		bool licensed = Domain.IsLicensed;
		try { action(); }
		finally
		{
			MeldaNo.TelroNo.Shutdown();
			if (before != null) File.WriteAllBytes(sLicenseFile, before);
			else if (File.Exists(sLicenseFile)) File.Delete(sLicenseFile);
			Domain.IsLicensed = licensed;
		}
	}

	// Runs the start's licensing as Main_Shown does, closing each dialog it opens of type D with
	// the given result; gives the dialogs seen. Any other dialog fails the test.
	private static int initializeLicensing<D>(Main main, DialogResult result) where D : Form
	{
		int seen = 0;
		using (new DialogAnswer(form => { if (form is D) { seen++; form.DialogResult = result; } }))
		{
			call(typeof(Main), main, "initializeLicensing");
		}
		return seen;
	}

	private static SKCLNET.LFile openLicenseFile(SKCLNET.SKLFOPENFLAGS flags)
	{
		SKCLNET.LFile file = new SKCLNET.LFile();
		file.LFPassword = "YOUR_LICENSE_FILE_PASSWORD";
		file.DateFormat = "M/d/yyyy";
		file.LFOpenFlags = flags;
		file.LFName = sLicenseFile;
		return file;
	}

	[Fact]
	public void SecondStart_HandsItsArgumentsToTheFirst()
	{
		string exe = typeof(Main).Assembly.Location;
		using (IntelliGanttSingleton first = new IntelliGanttSingleton(Guid.Parse("{F6217656-44DB-4786-88D6-579E4041F399}")))
		{
			Assert.True(first.IsFirstInstance);
			string[] received = null;
			ManualResetEvent arrived = new ManualResetEvent(false);
			first.ArgumentsReceived += (sender, e) => { received = e.Args; arrived.Set(); };
			first.ListenForArgumentsFromSuccessiveInstances();

			Process second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" plan.igworkspace \"my backup.igbackup\"") { UseShellExecute = false });
			Assert.True(second.WaitForExit(60000));
			Assert.Equal(0, second.ExitCode);

			Assert.True(arrived.WaitOne(10000));
			Assert.Equal(new[] { "plan.igworkspace", "my backup.igbackup" }, new[] { received[1], received[2] });
			Assert.EndsWith("IntelliGantt.exe", received[0]);
		}
	}

	[Fact]
	public void FirstStart_AcceptedAgreement_CreatesFifteenDayTrial_DeclinedCreatesNone()
	{
		withLicenseFile(() =>
		{
			File.Delete(sLicenseFile);
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(1, initializeLicensing<EULA>(main, DialogResult.Cancel));
				Assert.False(File.Exists(sLicenseFile));

				Assert.Equal(1, initializeLicensing<EULA>(main, DialogResult.OK));
			}
			SKCLNET.LFile file = openLicenseFile(SKCLNET.SKLFOPENFLAGS.skLFOpenMemory);
			Assert.Equal("D", file.ExpireMode);
			Assert.True(file.IsDemo);
			Assert.Equal(15, file.DaysLeft);
		});
	}

	[Fact]
	public void LaterStart_TrialRunOut_OffersActivation_AndTurnsSharingOff()
	{
		withLicenseFile(() =>
		{
			SKCLNET.LFile file = openLicenseFile(SKCLNET.SKLFOPENFLAGS.skLFOpenCreate);
			file.ExpireMode = "D";
			file.ExpireDateSoft = DateTime.Today.AddDays(-1).ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			Domain.IsLicensed = true;
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(1, initializeLicensing<IntelliGanttActivation>(main, DialogResult.Cancel));

				Assert.False(Domain.IsLicensed);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandShare").Enabled);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandExport").Enabled);
			}
		});
	}

	[Fact]
	public void WindowSettings_WrittenAtExit_ReadBackAtNextStart()
	{
		// SaveConfigurations writes every settings file of the user's; keep them and put them back.
		string[] paths = Directory.GetFiles(Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory).FullName);
		byte[][] before = Array.ConvertAll(paths, File.ReadAllBytes);
		Type program = typeof(Main).Assembly.GetType("IntelliGantt.Program");
		try
		{
			using (Main main = new Main(new string[0]))
			{
				main.Size = new System.Drawing.Size(900, 640);
				main.SaveWindowSettings();
			}
			call(program, null, "SaveConfigurations");
			UIConfiguration.MainWindowWidth = -1;
			UIConfiguration.MainWindowHeight = -1;

			call(program, null, "LoadConfigurations");
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(new System.Drawing.Size(900, 640), main.Size);
			}
		}
		finally
		{
			foreach (string path in Directory.GetFiles(BaseConfiguration.LocalConfigurationDirectory))
			{
				if (Array.IndexOf(paths, path) < 0) File.Delete(path);
			}
			for (int i = 0; i < paths.Length; i++) File.WriteAllBytes(paths[i], before[i]);
			call(program, null, "LoadConfigurations");
		}
	}
}
