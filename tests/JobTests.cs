/*
 * Tests each user job end to end through a started Form1: adding folders and their background
 * hashing, ticking, reordering and removing folders, filtering by file type, choosing the hash,
 * scanning into groups with the copies to delete marked red, the per-file context menu, deleting
 * after a confirmation, and the about dialog. Files are written into FormTest's per-test temporary
 * folder, so every expected path is built with at(). Under the default MD5 choice, groups are
 * keyed by the hash of the file content, which md5 recomputes so that node keys and captions can
 * be expected exactly. Form1's private controls and fields are read by name through reflection, so
 * renaming one breaks these tests.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace DuplicateSongFinder.Tests
{
  /// <summary>One test a job of the program, through Form1 as Program starts it.</summary>
  public class JobTests : FormTest
  {
    /// <summary>
    /// Lower-case hex of the MD5 of the UTF-8 bytes, the form the scan's group keys take; for
    /// example, md5("same") indexes m_HashAllFiles.
    /// </summary>
    private static string md5(string content)
    {
      return string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(content)).Select(b => b.ToString("x2")));
    }

    private TreeView folders()
    {
      return get<TreeView>("m_TreeViewSrcFolder");
    }

    private TreeView groups()
    {
      return get<TreeView>("m_TreeViewHashes");
    }

    [Fact]
    public void startShowsTabsIconHashChoicesAndFileTypes()
    {
      // start shows the form and pumps messages once, so its load-time setup has run before
      // anything is read.
      start();

      Assert.Equal(new[] { "Ordner auswählen", "Datei-Dubletten löschen" }, get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
      Assert.NotNull(m_Form.Icon);
      Assert.NotNull(get<PictureBox>("m_PictureBoxAbout").Image);
      RadioButton[] hashes = get<FlowLayoutPanel>("m_FlowLayoutPanelHashAlgorithms").Controls.OfType<RadioButton>().ToArray();
      Assert.Equal(new[] { "MD5", "CRC32", "FileName", "FileSize" }, hashes.Select(r => r.Text));
      // Only MD5 is checked at start; the file-type box holds a pipe-separated list, here just
      // .sng with a trailing separator.
      Assert.Equal(new[] { "MD5" }, hashes.Where(r => r.Checked).Select(r => r.Text));
      Assert.Equal(".sng|", get<TextBox>("m_TextBoxFileType").Text);
    }

    [Fact]
    public void addFolderShowsSubfoldersAndHashesInBackground()
    {
      start();
      file("one/a.sng", "a");
      file("one/sub/deep/b.sng", "b");
      file("one/sub/c.txt", "c");

      // addFolder returns only after hashing has ended and the scan button is enabled, so the tree
      // and IsHashedR are final here.
      addFolder(at("one"));

      // The root node is captioned with its full path; subfolders show only their names, nested as
      // on disk.
      TreeNode root = folders().Nodes[0];
      Assert.Equal(at("one"), root.Text);
      Assert.Equal("sub", root.Nodes[0].Text);
      Assert.Equal("deep", root.Nodes[0].Nodes[0].Text);
      Assert.True(get<List<Folder>>("m_SrcFolder")[0].IsHashedR);
      ProgressBar progress = get<ProgressBar>("m_ProgressBar");
      Assert.Equal(3, progress.Maximum);
      // Maximum and Value both at 3 show that the progress bar ran to its end during the
      // background hashing.
      Assert.Equal(3, progress.Value);

      addFolder(at("two"));

      Assert.Equal(2, folders().Nodes.Count);
      Assert.True(get<Button>("m_ButtonScan").Enabled);
    }

    [Fact]
    public void tickingAFolderTicksItsSubfolders()
    {
      start();
      Directory.CreateDirectory(at("r/a/b"));
      Directory.CreateDirectory(at("r/c"));
      addFolder(at("r"));

      // The tick is set in code, not by a mouse click; the cascade down to a and a/b must still
      // happen.
      folders().Nodes[0].Checked = true;

      TreeNode a = folders().Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "a");
      Assert.True(a.Checked && a.Nodes[0].Checked);
      Assert.True(folders().Nodes[0].Nodes.Cast<TreeNode>().All(n => n.Checked));
    }

    [Fact]
    public void upAndDownSwapTheSelectedFolderWithItsNeighbour()
    {
      start();
      foreach(string name in new[] { "a", "b", "c" })
        Directory.CreateDirectory(at("r/" + name));
      addFolder(at("r"));
      TreeNode root = folders().Nodes[0];
      // The listing order of subfolders is not fixed, so the expectations are built from the order
      // actually shown.
      string[] before = root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

      folders().SelectedNode = root.Nodes[0];
      click("m_ButtonFolderMoveDown");

      // Moving the first node down swaps it with the second; the third keeps its place, in the
      // tree and in the Folder model alike.
      string[] swapped = { before[1], before[0], before[2] };
      Assert.Equal(swapped, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
      Assert.Equal(swapped, get<List<Folder>>("m_SrcFolder")[0].SubFolders.Select(f => f.Name));
      Assert.Null(folders().SelectedNode); // the rebuilt tree has no selection: nothing moves
      // With nothing selected, both buttons stay enabled (click asserts that) but move nothing.
      click("m_ButtonFolderMoveDown");
      click("m_ButtonFolderMoveUp");
      Assert.Equal(swapped, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

      folders().SelectedNode = root.Nodes[1];
      click("m_ButtonFolderMoveUp");
      Assert.Equal(before, root.Nodes.Cast<TreeNode>().Select(n => n.Text));

      // Moving the first node up and the last node down are edge cases; the model's order must
      // stay as before.
      folders().SelectedNode = root.Nodes[0];
      click("m_ButtonFolderMoveUp");
      folders().SelectedNode = root.Nodes[2];
      click("m_ButtonFolderMoveDown");
      Assert.Equal(before, get<List<Folder>>("m_SrcFolder")[0].SubFolders.Select(f => f.Name));
    }

    [Fact]
    public void removedFolderLeavesTreeAndScan()
    {
      start();
      file("r/a.sng", "same");
      file("r/only/b.sng", "same");
      addFolder(at("r"));
      // The scan first produces results, so removing a folder afterwards must disable
      // m_ButtonDelDubs.
      scan();

      folders().SelectedNode = folders().Nodes[0].Nodes[0];
      click("m_ButtonRemFolder");

      Assert.False(get<Button>("m_ButtonDelDubs").Enabled);
      Assert.Null(folders().SelectedNode);
      // The selection was cleared by the removal, so a second click removes nothing more.
      click("m_ButtonRemFolder");
      Assert.Single(folders().Nodes);
      Assert.Empty(folders().Nodes[0].Nodes);
      Assert.Empty(get<List<Folder>>("m_SrcFolder")[0].SubFolders);
      // The two equal files sat in r and r/only; with only removed, a.sng is alone, and a single
      // file forms no group.
      scan();
      Assert.Empty(groups().Nodes);

      folders().SelectedNode = folders().Nodes[0];
      click("m_ButtonRemFolder");

      // Removing the root empties both the tree and m_SrcFolder and disables scanning, since no
      // folder is left.
      Assert.Empty(folders().Nodes);
      Assert.Empty(get<List<Folder>>("m_SrcFolder"));
      Assert.False(get<Button>("m_ButtonScan").Enabled);
    }

    [Fact]
    public void onlyFilesOfTheGivenTypesAreHashed()
    {
      start();
      file("r/a.sng", "same");
      file("r/b.txt", "same");
      file("r/c.mp3", "same");
      file("r/d.wav", "same");
      addFolder(at("r"));

      // Replaces the default .sng list; a.sng and d.wav must drop out of the group of equal
      // contents even though their bytes match.
      get<TextBox>("m_TextBoxFileType").Text = ".txt|.mp3";
      scan();

      Assert.Equal(new[] { "b.txt", "c.mp3" }, get<SortedList<string, List<FileInfo>>>("m_HashAllFiles")[md5("same")].Select(f => f.Name).OrderBy(n => n));
    }

    [Fact]
    public void nextScanGroupsByTheChosenHash()
    {
      start();
      file("r/a.sng", "1");
      file("r/b.sng", "1");
      file("r/s/a.sng", "22");
      addFolder(at("r"));

      // Under FileName, a.sng occurs in r and in r/s despite different content, while b.sng occurs
      // once, so a.sng is the only group and its node Name is the file name.
      chooseHash("FileName");
      scan();

      Assert.Equal(new[] { "a.sng" }, groups().Nodes.Cast<TreeNode>().Select(n => n.Name));
    }

    /// <summary>Three roots: the first two ticked, the third not.</summary>
    private void scanThreeRoots()
    {
      start();
      file("A/1.sng", "one");
      file("B/1.sng", "one");
      file("B/2.sng", "two");
      file("C/2.sng", "two");
      file("A/3.sng", "three");
      foreach(string root in new[] { "A", "B", "C" })
        addFolder(at(root));
      folders().Nodes[0].Checked = true;
      folders().Nodes[1].Checked = true;
      scan();
    }

    [Fact]
    public void scanShowsGroupsAndMarksTheCopiesToDelete()
    {
      scanThreeRoots();

      // Captions read count, hash and file name, and group nodes appear sorted by caption.
      Assert.Equal(new[] { "2 - " + md5("one") + " - 1.sng", "2 - " + md5("two") + " - 2.sng" }.OrderBy(t => t), groups().Nodes.Cast<TreeNode>().Select(n => n.Text));
      TreeNode one = groups().Nodes[md5("one")];
      TreeNode two = groups().Nodes[md5("two")];
      Assert.Equal(Color.Red, one.ForeColor);
      Assert.Equal(Color.Red, two.ForeColor);
      string[] red = groups().Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Where(n => n.ForeColor == Color.Red).Select(n => n.Name).OrderBy(n => n).ToArray();
      // For one, both copies lie in ticked roots and B/1.sng, in the later root, is marked; for
      // two, C is unticked, so C/2.sng is kept and B/2.sng is marked.
      Assert.Equal(new[] { at("B/1.sng"), at("B/2.sng") }, red);
      // 4 files sit in the two groups, A/3.sng is the 1 unique file, and 2 copies are marked;
      // C/2.sng is counted although C is unticked.
      string status = "Statistik:  4 Dateien in 2 Gruppen,  weitere 1 eindeutige Dateien,  2 zu löschen";
      Assert.Equal(status, get<Label>("m_LabelStatus").Text);

      addFolder(at("A")); // a folder added twice lists its files again: they are no copies of themselves
      // Both A nodes and B are ticked and C is not, mirroring the first scan, so the status must
      // come out unchanged.
      foreach(TreeNode root in folders().Nodes)
        root.Checked = root.Text != at("C");
      scan();
      Assert.Equal(status, get<Label>("m_LabelStatus").Text);
    }

    [Fact]
    public void contextMenuMarksAndUnmarksAFile()
    {
      scanThreeRoots();
      string key = md5("one");
      // A/1.sng is the kept copy of one; file nodes are keyed by full path under the group's hash
      // key.
      TreeNode kept = groups().Nodes[key].Nodes[at("A/1.sng")];
      ToolStripItemCollection menu = kept.ContextMenuStrip.Items;
      Assert.Equal(new[] { "auch löschen", "nicht löschen" }, menu.Cast<ToolStripItem>().Select(i => i.Text));
      // Items are enabled in pairs, one per state: an unmarked file can only be marked.
      Assert.False(menu[1].Enabled);

      // Marking the kept copy adds it to the group's delete list and paints it red; the two items
      // swap their enabled state.
      menu[0].PerformClick();

      Assert.Contains(get<SortedList<string, List<FileInfo>>>("m_HashDubRemFiles")[key], f => f.FullName == kept.Name);
      Assert.Equal(Color.Red, kept.ForeColor);
      Assert.True(menu[1].Enabled && !menu[0].Enabled);

      // Unmarking takes it out of the list again and restores black.
      menu[1].PerformClick();

      Assert.DoesNotContain(get<SortedList<string, List<FileInfo>>>("m_HashDubRemFiles")[key], f => f.FullName == kept.Name);
      Assert.Equal(Color.Black, kept.ForeColor);
      Assert.True(menu[0].Enabled && !menu[1].Enabled);
    }

    [Fact]
    public void deleteRemovesTheMarkedFilesOnlyAfterYes()
    {
      scanThreeRoots();

      // The message box is modal, so the answer is armed before the click; click returns only once
      // the box has closed.
      answerMessageBox("No");
      click("m_ButtonDelDubs");
      Assert.True(File.Exists(at("B/1.sng")));

      answerMessageBox("Yes");
      click("m_ButtonDelDubs");

      // Lists every file left under m_Dir relative to it: only the two red copies, B/1.sng and
      // B/2.sng, are gone.
      string[] left = Directory.GetFiles(m_Dir, "*", SearchOption.AllDirectories).Select(p => p.Substring(m_Dir.Length + 1)).OrderBy(p => p).ToArray();
      Assert.Equal(new[] { "A/1.sng", "A/3.sng", "C/2.sng" }, left);
    }

    [Fact]
    public void aboutIconOpensTheAboutDialogAgainAndAgain()
    {
      start();
      // Two rounds check that the dialog can be opened again once it has been closed.
      for(int i = 0; i < 2; ++i)
      {
        string shown = null;
        answer("About", about =>
        {
          shown = string.Join(" ", about.Controls.OfType<Label>().Select(l => l.Text));
          about.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        });
        click("m_PictureBoxAbout");
        Assert.StartsWith("DuplicateSongFinder\r\nVersion 1.0.0", shown);
      }
    }
  }
}
