using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DuplicateSongFinder.Tests
{
  /// <summary>
  /// Drives Form1 as a user would: its handlers are called as a click calls them, its modal
  /// dialogs are answered while they are open, and its messages are handled until a result is in.
  /// </summary>
  public abstract class FormTest : IDisposable
  {
    private const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

    protected readonly string m_Dir = Path.Combine(Path.GetTempPath(), "dsf-" + Guid.NewGuid().ToString("N"));
    protected Form1 m_Form;

    protected FormTest()
    {
      Directory.CreateDirectory(m_Dir);
    }

    public void Dispose()
    {
      if(m_Form != null)
        m_Form.Dispose();
      // Folder's events are static: the next test's form subscribes anew
      foreach(string name in new[] { "HashReady", "PerformStep" })
        typeof(Folder).GetField(name, Hidden).SetValue(null, null);
      Directory.Delete(m_Dir, true);
    }

    protected void start()
    {
      m_Form = new Form1();
      m_Form.Show();
      Application.DoEvents();
    }

    protected T get<T>(string field)
    {
      return (T)typeof(Form1).GetField(field, Hidden).GetValue(m_Form);
    }

    protected object call(string method, params object[] args)
    {
      return typeof(Form1).GetMethod(method, Hidden).Invoke(m_Form, args);
    }

    /// <summary>
    /// Clicks the control named control on its tab, which is shown first; its handler runs only
    /// where it is enabled.
    /// </summary>
    protected void click(string control)
    {
      Control target = get<Control>(control);
      TabPage page = target.Parent as TabPage;
      if(page != null)
      {
        ((TabControl)page.Parent).SelectedTab = page;
        Application.DoEvents();
      }
      Assert.True(target.Enabled, control + " is disabled");
      call(control + "_Click", null, EventArgs.Empty);
    }

    protected string at(string relPath)
    {
      return Path.Combine(m_Dir, relPath);
    }

    protected void file(string relPath, string content)
    {
      string path = at(relPath);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllText(path, content);
    }

    /// <summary>Checks the hash choice captioned hash.</summary>
    protected void chooseHash(string hash)
    {
      get<FlowLayoutPanel>("m_FlowLayoutPanelHashAlgorithms").Controls.OfType<RadioButton>().Single(r => r.Text == hash).Checked = true;
    }

    protected void waitFor(Func<bool> done)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while(!done())
      {
        Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15), "timed out");
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Application.DoEvents(); // what the worker posted before it was done
    }

    /// <summary>Answers the next modal dialog whose form type is named typeName once it shows.</summary>
    protected void answer(string typeName, Action<Form> user)
    {
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
      timer.Interval = 50;
      timer.Tick += (s, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
        if(dialog == null) return;
        timer.Dispose();
        user(dialog);
      };
      timer.Start();
    }

    /// <summary>"Hinzufügen": picks path in the folder dialog, then waits until hashing has ended.</summary>
    protected void addFolder(string path)
    {
      Directory.CreateDirectory(path);
      answer("DialogForm", dialog =>
      {
        FolderBrowserDialog browser = (FolderBrowserDialog)dialog.GetType().GetField("owner", Hidden).GetValue(dialog);
        browser.SelectedPath = path;
        ((Button)typeof(FolderBrowserDialog).GetField("okButton", Hidden).GetValue(browser)).PerformClick();
      });
      click("m_ButtonAddFolder");
      waitFor(() => !Folder.IsHashing && get<Button>("m_ButtonScan").Enabled);
    }

    /// <summary>Answers the next message box with the button captioned caption.</summary>
    protected void answerMessageBox(string caption)
    {
      answer("MessageBoxForm", box => box.Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick());
    }

    protected void scan()
    {
      click("m_ButtonScan");
      waitFor(() => get<Button>("m_ButtonScan").Enabled);
    }
  }
}
