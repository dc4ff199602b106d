/*
 * Drives the two programs in-process through their own forms and checks what lands in the
 * registry, the pickup folder and sent.txt. The constructor resets that state before every test,
 * and a trial stamp is written before each MainForm is built, since the form is checked right
 * after construction. Modal windows block the calling thread, so Answering starts a WinForms timer
 * first: its ticks run inside the modal loop, find the newest unanswered modal form, record its
 * text and queue the next answer. Service checks skip the 60-second wait by firing one tick of
 * Dummy's private timer through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DelayedSMSSender;
using DelayedSMSSenderSvc;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, then the rules they rest on. The programs' own forms are
/// built as their Main builds them; menus are clicked, and modal windows are answered by a timer.
/// HOME is tests/bin/home (set in the project file), so Mono's registry is the tests' own.
/// </summary>
public class JobsTests
{
    /// <summary>
    /// The application base, the same folder Application2.StartupPath gives, so the contacts.txt
    /// and sent.txt handled here are the ones the stubs read and write.
    /// </summary>
    static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string Pickup = Path.Combine(Dir, "pickup");
    static readonly string Sent = Path.Combine(Dir, "sent.txt");
    /// <summary>
    /// Answers a modal window by closing it, which ends its ShowDialog.
    /// </summary>
    static readonly Action<Form> Ok = f => f.Close();

    /// <summary>
    /// Runs once, before any test. It checks that Personal is the folder two levels above Dir, so
    /// the deletion below can wipe only that folder; the deletion also clears the Mono registry
    /// left by earlier runs.
    /// </summary>
    static JobsTests()
    {
        string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (home != Path.GetFullPath(Path.Combine(Dir, "..", "..", "home")))
        {
            throw new InvalidOperationException("HOME is not the tests' own folder: run them with dotnet test");
        }
        if (Directory.Exists(home))
        {
            Directory.Delete(home, true);
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the state before each one. Bob has
    /// no number, so the contact stub skips him and only Alice can be picked.
    /// </summary>
    public JobsTests()
    {
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\DelayedSMSSender", false);
        if (Directory.Exists(Pickup))
        {
            Directory.Delete(Pickup, true);
        }
        File.WriteAllText(Path.Combine(Dir, "contacts.txt"), "Alice;+4912345\nBob;\n");
        File.Delete(Sent);
    }

    // A trial stamp of the given age; its seconds are never zero, which would read as a licence.
    static void Stamp(TimeSpan age)
    {
        // Example: an age of one hour at 10:00:00 gives 09:00:00, whose zero seconds move it to
        // 08:59:59. The value is stored as a tick count under "key".
        DateTime t = DateTime.Now - age;
        if (t.Second == 0)
        {
            t = t.AddSeconds(-1);
        }
        Registry.CurrentUser.CreateSubKey(@"Software\DelayedSMSSender").SetValue("key", t.Ticks.ToString());
    }

    static MainForm NewMainForm(TimeSpan age)
    {
        Stamp(age);
        return new MainForm();
    }

    /// <summary>
    /// Searches only the form's direct controls and takes the first match; First throws when none
    /// matches.
    /// </summary>
    static T Control<T>(Form f, Func<T, bool> which) where T : Control
    {
        return f.Controls.OfType<T>().First(which);
    }

    /// <summary>
    /// Walks the main menu by item text, one level for each string: ("Options", "Pending") finds
    /// Options, then Pending in its submenu.
    /// </summary>
    static MenuItem Item(Form f, params string[] path)
    {
        Menu menu = f.Menu;
        foreach (string text in path)
        {
            menu = menu.MenuItems.Cast<MenuItem>().First(i => i.Text == text);
        }
        return (MenuItem)menu;
    }

    /// <summary>
    /// An item that opens a modal window returns only after that window closes, so such clicks run
    /// inside Answering.
    /// </summary>
    static void Click(Form f, params string[] path)
    {
        Item(f, path).PerformClick();
    }

    // Runs 'act' and answers, in order, the modal windows it opens; returns what each one said.
    static List<string> Answering(Action act, params Action<Form>[] answers)
    {
        List<string> said = new List<string>();
        HashSet<Form> seen = new HashSet<Form>();
        Exception failed = null;
        int next = 0;
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Takes the newest modal, visible form not answered yet; 'seen' keeps a form whose
                // answer still waits in the BeginInvoke queue from being answered twice.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !seen.Contains(x));
                if (f == null || next == answers.Length)
                {
                    return;
                }
                seen.Add(f);
                // A form with a private msgbox_text field gives that text; any other gives its
                // title, as "Register" does in the register test.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                said.Add(text == null ? f.Text : (string)text.GetValue(f));
                Action<Form> answer = answers[next++];
                // The answer runs later, from the dialog's own loop, so the tick returns at once;
                // an answer that opens a further modal, such as "Key not valid!", can then be met
                // by a later tick.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(f);
                    }
                    catch (Exception e)
                    {
                        // A failed assertion is kept and the dialog closed, so act can return; it
                        // is rethrown below.
                        failed = e;
                        f.Close();
                    }
                });
            };
            timer.Start();
            act();
        }
        if (failed != null)
        {
            throw new Exception("answer failed", failed);
        }
        // Every answer given must have been used.
        Assert.Equal(answers.Length, next);
        return said;
    }

    // A key press in Recipient opens the contact chooser, answered by 'answer'.
    static void PressKeyInRecipient(MainForm form, Action<Form> answer)
    {
        // The recipient box is the first read-only TextBox of the form.
        TextBox recipient = Control<TextBox>(form, t => t.ReadOnly);
        // OnKeyPress is protected, so reflection raises KeyPress as if 'a' had been typed.
        Answering(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(recipient, new object[] { new KeyPressEventArgs('a') }), answer);
    }

    static void PickFirstContact(MainForm form)
    {
        PressKeyInRecipient(form, f =>
        {
            ListBox list = Control<ListBox>(f, l => true);
            // Single holds because Bob, with no number, is not listed.
            Assert.Single(list.Items);
            list.SelectedIndex = 0;
            Control<Button>(f, b => b.Text == "OK").PerformClick();
        });
    }

    static void Queue(DateTime due, string number, string body)
    {
        Directory.CreateDirectory(Pickup);
        // Example: number "+111" gives the file "<ticks>_+111" with the lines due time, "+111" and
        // body, the layout the Send test reads back.
        File.WriteAllLines(Path.Combine(Pickup, due.Ticks + "_" + number), new[] { due.ToString(), number, body });
    }

    // One tick of the service's own timer, as its message loop would run it.
    static void ServicePass()
    {
        // Disposing the Dummy afterwards stops its enabled timer.
        using (Dummy dummy = new Dummy())
        {
            object timer = typeof(Dummy).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dummy);
            // OnTick raises the timer's Tick event, so timer_Tick runs one svc.process() pass.
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
        }
    }

    [Fact]
    public void Start_writes_the_trial_stamp_makes_pickup_and_defaults_the_delay()
    {
        // No stamp is written, so the registry key is empty from the constructor.
        MainForm form = new MainForm();

        Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\DelayedSMSSender").GetValue("key"));
        Assert.True(Directory.Exists(Pickup));
        Assert.Equal("15 minutes", Control<ComboBox>(form, c => true).Text);
    }

    [Fact]
    public void Recipient_is_picked_from_contacts_with_a_mobile_number_and_kept_on_cancel()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        TextBox recipient = Control<TextBox>(form, t => t.ReadOnly);

        PickFirstContact(form);
        Assert.Equal("Alice <+4912345>", recipient.Text);

        PressKeyInRecipient(form, f => Control<Button>(f, b => b.Text == "Cancel").PerformClick());
        Assert.Equal("Alice <+4912345>", recipient.Text);
    }

    [Fact]
    public void Delay_presets_move_the_picker_and_custom_enables_it()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        ComboBox delay = Control<ComboBox>(form, c => true);
        DateTimePicker picker = Control<DateTimePicker>(form, p => true);

        // Index 4 is checked to put the picker about an hour ahead, with a minute either side for
        // the time the step takes; index 9 is the one that enables the picker.
        delay.SelectedIndex = 4;
        Assert.InRange(picker.Value, DateTime.Now.AddMinutes(59), DateTime.Now.AddMinutes(61));
        Assert.False(picker.Enabled);

        delay.SelectedIndex = 9;
        Assert.True(picker.Enabled);
    }

    [Fact]
    public void Send_queues_the_message_as_a_pickup_file()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        PickFirstContact(form);
        Control<TextBox>(form, t => t.Multiline).Text = "See you at six";
        // The due time is read before Send, to be compared with the file's first line.
        DateTime due = Control<DateTimePicker>(form, p => true).Value;

        List<string> said = Answering(() => Click(form, "Send"), Ok);

        Assert.Equal(new[] { "Message has been queued" }, said);
        string file = Assert.Single(Directory.GetFiles(Pickup));
        Assert.Equal(new[] { due.ToString(), "+4912345", "See you at six" }, File.ReadAllLines(file));
    }

    [Fact]
    public void Send_is_refused_without_recipient_and_after_the_trial()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        // No recipient has been picked on this form.
        Assert.Equal(new[] { "No recipient selected!" }, Answering(() => Click(form, "Send"), Ok));

        // A stamp six days old is refused even with a recipient; neither refusal leaves a pickup
        // file.
        form = NewMainForm(TimeSpan.FromDays(6));
        PickFirstContact(form);
        Assert.Equal(new[] { "Please register DelayedSMSSender at Pririro.com!" }, Answering(() => Click(form, "Send"), Ok));

        Assert.Empty(Directory.GetFiles(Pickup));
    }

    [Theory]
    [InlineData(51, "Delayed SMS Sender - 3 days left")]
    [InlineData(97, "Delayed SMS Sender - 1 day left")]
    [InlineData(144, "Delayed SMS Sender - Expired!")]
    public void Title_counts_down_the_last_days_of_the_trial(int hours, string title)
    {
        // Each case pins the title shown for a stamp of the given age in hours: 51 gives three
        // days left, 97 one day, 144 expired.
        Assert.Equal(title, NewMainForm(TimeSpan.FromHours(hours)).Text);
    }

    [Fact]
    public void Pending_lists_the_queue_and_deletes_the_selected_message()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        DateTime due = DateTime.Now.AddHours(1);
        Queue(due, "+111", "first");
        Queue(due.AddMinutes(1), "+222", "second");
        List<string[]> before = null, after = null;

        Answering(() => Click(form, "Options", "Pending"), f =>
        {
            ListView list = Control<ListView>(f, l => true);
            Func<List<string[]>> rows = () => list.Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd()).ToArray()).ToList();
            before = rows();
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "+111").Selected = true;
            // Delete acts on the selected "+111" row while the Pending window is still open.
            Click(f, "Delete");
            after = rows();
            Click(f, "Done");
        });

        Assert.Equal(2, before.Count);
        Assert.Contains(new[] { due.ToString(), "+111", "first" }, before);
        Assert.Equal("+222", Assert.Single(after)[1]);
        // Delete removes the pickup file as well as the row.
        Assert.EndsWith("_+222", Assert.Single(Directory.GetFiles(Pickup)));
    }

    [Fact]
    public void Pending_on_an_empty_queue_says_so_and_disables_delete()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        string row = null;
        bool deletable = true;

        Answering(() => Click(form, "Options", "Pending"), f =>
        {
            // Single holds because an empty queue shows exactly one placeholder row.
            row = Control<ListView>(f, l => true).Items.Cast<ListViewItem>().Single().Text;
            deletable = Item(f, "Delete").Enabled;
            Click(f, "Done");
        });

        Assert.Equal("no SMSs pending", row);
        Assert.False(deletable);
    }

    [Fact]
    public void Register_names_the_shop_and_refuses_a_wrong_key()
    {
        Registry.CurrentUser.CreateSubKey(@"Software\DelayedSMSSender").SetValue("shop", "shop.example");
        MainForm form = NewMainForm(TimeSpan.FromHours(1));
        object stamp = Registry.CurrentUser.OpenSubKey(@"Software\DelayedSMSSender").GetValue("key");
        string label = null;

        // The first answer meets the Register window; its wrong key opens "Key not valid!", which
        // the second answer, Ok, closes before Cancel runs.
        List<string> said = Answering(() => Click(form, "Options", "Register"), f =>
        {
            label = Control<Label>(f, l => l.Text.StartsWith("Please register")).Text;
            Control<TextBox>(f, t => true).Text = "wrong";
            Click(f, "Register");
            Click(f, "Cancel");
        }, Ok);

        Assert.Equal("Please register Pririro's DelayedSMSSender at shop.example!", label);
        Assert.Equal(new[] { "Register", "Key not valid!" }, said);
        // A refused key leaves the trial stamp as it was.
        Assert.Equal(stamp, Registry.CurrentUser.OpenSubKey(@"Software\DelayedSMSSender").GetValue("key"));
    }

    [Fact]
    public void Done_reminds_an_unlicensed_copy_of_the_shop()
    {
        MainForm form = NewMainForm(TimeSpan.FromHours(1));

        List<string> said = Answering(() => Click(form, "Options", "Done"), Ok);
        Application.DoEvents(); // takes the quit message that Application.Exit leaves

        Assert.Equal(new[] { "Thank you for trying out DelayedSMSSender!\n\nDon't forget to register DelayedSMSSender at Pririro.com" }, said);
    }

    [Fact]
    public void Service_sends_what_fell_due_in_the_last_ten_minutes()
    {
        // Due two minutes ago is sent; due in an hour, or fifteen minutes ago, stays in the folder
        // unsent.
        Queue(DateTime.Now.AddMinutes(-2), "+111", "due");
        Queue(DateTime.Now.AddHours(1), "+222", "later");
        Queue(DateTime.Now.AddMinutes(-15), "+333", "too late");

        ServicePass();

        Assert.Equal(new[] { "+111: due" }, File.ReadAllLines(Sent));
        // Only the "_number" end of each name is compared, since the tick prefix depends on the
        // clock.
        Assert.Equal(new[] { "_+222", "_+333" }, Directory.GetFiles(Pickup).Select(p => p.Substring(p.LastIndexOf('_'))).OrderBy(s => s));
    }

    // Files "1" and "2" are listed in one order; swapping their contents puts the unreadable
    // file ahead of the due one in one of the two cases.
    [Theory]
    [InlineData("1")]
    [InlineData("2")]
    public void Service_sends_past_a_file_whose_time_it_cannot_read(string unreadable)
    {
        Directory.CreateDirectory(Pickup);
        foreach (string name in new[] { "1", "2" })
        {
            File.WriteAllLines(Path.Combine(Pickup, name), name == unreadable
                ? new[] { "not a time", "+999", "kept" }
                : new[] { DateTime.Now.AddMinutes(-2).ToString(), "+111", "due" });
        }

        ServicePass();

        Assert.Equal(new[] { "+111: due" }, File.ReadAllLines(Sent));
        // The due file is sent and removed; the unreadable one is left in place.
        Assert.Equal(unreadable, Path.GetFileName(Assert.Single(Directory.GetFiles(Pickup))));
    }
}
