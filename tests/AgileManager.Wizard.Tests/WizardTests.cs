/*
 * Drives the wizard window in-process. xUnit builds a new instance for each test, so each test
 * gets a freshly shown FrmWizard. A test finds controls by name anywhere in the window, clicks
 * them, and checks the dialogs that appear and the data the server holds, read through the
 * agile_pos ODBC source. Dispose restores the working directory and disposes the window, so a
 * directory change or a half-finished wizard does not leak into the next test.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using AgileManager.Wizard;
using Xunit;

/// <summary>
/// The wizard as its start builds it (FrmWizard with CtrStep5 and CtrStep6), against the POS server stand-in that
/// test.sh starts (stubs/pos-server.sh) and the POSClient/POSManager stand-ins built beside it.
/// </summary>
public class WizardTests : IDisposable
{
    /// <summary>
    /// Reads the wizard assembly's own messages, so the expected dialog texts follow the current UI
    /// culture.
    /// </summary>
    static readonly ResourceManager Res = new ResourceManager("AgileManager.Wizard.Properties.Resources", typeof(FrmWizard).Assembly);
    /// <summary>
    /// Captured at construction so that Dispose can return here after a test changes directory.
    /// </summary>
    readonly string folder = Directory.GetCurrentDirectory();
    readonly FrmWizard wizard = new FrmWizard();

    public WizardTests() { wizard.Show(); }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(folder);
        wizard.Dispose();
    }

    /// <summary>
    /// Opens a new connection for each query and returns the first column of the first row as a
    /// string, so each check sees the server's current data.
    /// </summary>
    static string Server(string sql)
    {
        using (OdbcConnection c = new OdbcConnection("DSN=agile_pos"))
        {
            c.Open();
            return Convert.ToString(new OdbcCommand(sql, c).ExecuteScalar());
        }
    }

    /// <summary>
    /// Searches all nested controls and takes the first match. A name that is not found throws
    /// IndexOutOfRangeException.
    /// </summary>
    T Get<T>(string name) where T : Control { return (T)wizard.Controls.Find(name, true)[0]; }

    /// <summary>
    /// The step on show is the only control in the wizard's single panel. Single throws if a second
    /// panel ever appears.
    /// </summary>
    Control Step { get { return wizard.Controls.OfType<Panel>().Single().Controls[0]; } }

    /// <summary>
    /// Clicks Next through Dialogs.Run and returns what it collects. The tests expect an empty
    /// result whenever a step accepts.
    /// </summary>
    System.Collections.Generic.List<string> Next() { return Dialogs.Run(() => Get<Button>("btn_next").PerformClick()); }

    void ToStep6()
    {
        // Step 5 only moves on when both boxes match, so the repeat box is filled from the first.
        Get<TextBox>("tb_pwd_re").Text = Get<TextBox>("tb_pwd").Text;
        Assert.Empty(Next());
    }

    [Fact]
    public void Step5_ShowsTheAccount_RefusesTwoDifferentPasswords_SavesTheSameTwice()
    {
        Assert.IsType<CtrStep5>(Step);
        // Step 5 shows the account id and password stored on the server, and both password boxes
        // mask their text with '*'.
        Assert.Equal(Server("select account_id from account"), Get<Label>("lb_id").Text);
        Assert.Equal(Server("select account_pwd from account"), Get<TextBox>("tb_pwd").Text);
        Assert.All(new[] { "tb_pwd", "tb_pwd_re" }, box => Assert.Equal('*', Get<TextBox>(box).PasswordChar));

        Get<TextBox>("tb_pwd").Text = "1357";
        Get<TextBox>("tb_pwd_re").Text = "1358";
        // A mismatch gives exactly the step5_wrong_pwd message and keeps the wizard on step 5.
        Assert.Equal(new[] { Res.GetString("step5_wrong_pwd") }, Next());
        Assert.IsType<CtrStep5>(Step);

        // Surrounding spaces do not count in the comparison, and the stored password is the
        // trimmed "1357".
        Get<TextBox>("tb_pwd_re").Text = " 1357 ";
        Assert.Empty(Next());
        Assert.Equal("1357", Server("select account_pwd from account"));
        Assert.IsType<CtrStep6>(Step);
    }

    [Fact]
    public void Step5_ServerUnreachable_WarnsAndStays()
    {
        // Out of reach while the server's socket file is moved aside.
        string sock = File.ReadAllLines(Environment.GetEnvironmentVariable("ODBCINI"))
            .Single(l => l.StartsWith("Socket")).Split('=')[1].Trim();
        Get<TextBox>("tb_pwd_re").Text = Get<TextBox>("tb_pwd").Text;
        // Moving the socket file makes the connection fail. The finally block puts it back even
        // when the assertion fails, so later tests can still reach the server.
        File.Move(sock, sock + ".away");
        try
        {
            // Exactly one warning is expected, whatever its text.
            Assert.Single(Next());
        }
        finally
        {
            File.Move(sock + ".away", sock);
        }
        Assert.IsType<CtrStep5>(Step);
    }

    [Fact]
    public void Step6_StartsTheProgram_WarnsWhenRunningOrMissing()
    {
        ToStep6();
        // With an empty folder as the current directory, the start button must report
        // step6_notfind.
        Directory.SetCurrentDirectory(Directory.CreateDirectory("no-programs").FullName);
        Assert.Equal(new[] { Res.GetString("step6_notfind") }, Dialogs.Run(() => Get<Button>("btn_shouyin").PerformClick()));

        Directory.SetCurrentDirectory(folder);
        foreach (string name in new[] { "POSClient", "POSManager" })
        {
            Button button = Get<Button>(name == "POSClient" ? "btn_shouyin" : "btn_mgn");
            Assert.Empty(Dialogs.Run(button.PerformClick));
            Process started = null;
            // Polls up to 50 times at 100 ms intervals, about five seconds, for a process with
            // that name.
            for (int i = 0; i < 50 && started == null; i++, Thread.Sleep(100)) started = Process.GetProcessesByName(name).FirstOrDefault();
            Assert.NotNull(started);
            try
            {
                // A second click while the program runs must only show the step6_isrun warning.
                Assert.Equal(new[] { Res.GetString("step6_isrun") }, Dialogs.Run(button.PerformClick));
            }
            finally
            {
                // Killed and waited for, so that the next program and the next test start without
                // it running.
                started.Kill();
                started.WaitForExit();
            }
        }
    }

    [Fact]
    public void Step6_Share_OpensTheShareLinkThroughTheShell()
    {
        // xdg-open, which the shell32 stand-in runs, is answered by a script that writes down what it was given.
        string bin = Path.GetFullPath("fake-bin"), opened = Path.Combine(bin, "opened.txt");
        Directory.CreateDirectory(bin);
        File.Delete(opened);
        // The script writes a temporary file and then renames it, so the poll below never reads a
        // half-written file.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + ".tmp\" && mv \"" + opened + ".tmp\" \"" + opened + "\"\n");
        Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Placed first on PATH so that this xdg-open script is the one found.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            ToStep6();
            Get<Button>("button_fenxiang").PerformClick();
            for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // The recorded argument is unescaped before the comparison, so the expected link, which
        // carries the localized title, is written in plain text.
        Assert.Equal("http://service.weibo.com/share/share.php?url=&appkey=&title=" + Res.GetString("step6_str_weibo")
            + "&pic=http://www.pos-vendor.example/images/prtSc4.jpg", Uri.UnescapeDataString(File.ReadAllText(opened).Trim()));
    }

    [Fact]
    public void Finish_ClosesTheWizard()
    {
        ToStep6();
        Assert.Empty(Next());
        // Finish on the last step closes the form, and closing a form shown modelessly disposes
        // it.
        Assert.True(wizard.IsDisposed);
    }
}
