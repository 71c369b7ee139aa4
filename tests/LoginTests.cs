/*
 * Tests the Login window, and the Main window's closing, by showing real forms. A class fixture
 * starts a Python server on local port 18765 for all the tests, and Shown points the static
 * Login.ApiUrl at it before each window is built. Tests read private fields and call protected On*
 * methods by reflection to act like a user. Message boxes are caught by a timer that records and
 * closes them. Tests run one at a time because they share the static address, the one server and
 * the open forms.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Login_HWID;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the licensing server stand-in on this machine while the tests run.
public class StandIn : IDisposable
{
    /// <summary>
    /// The server starts when the fixture is built, and the path comes from this source file's
    /// folder. Its port must match the address that Shown uses by default.
    /// </summary>
    readonly Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Here() + "/../stubs/licensing_server.py\" 18765") { UseShellExecute = false });

    public StandIn()
    {
        // Tries up to 100 times, 100 ms apart, so it waits about 10 seconds. If the server never
        // answers, the constructor still returns and the tests then fail on their own.
        for (int i = 0; i < 100; i++)
        {
            try { new TcpClient("127.0.0.1", 18765).Close(); return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
    }

    static string Here([CallerFilePath] string path = "") => Path.GetDirectoryName(path);

    public void Dispose()
    {
        // Waiting for the exit frees the port before anything else can bind it.
        server.Kill();
        server.WaitForExit();
    }
}

public class LoginTests : IClassFixture<StandIn>
{
    /// <summary>
    /// NonPublic is needed because the designer fields are private and the On* methods are
    /// protected.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A wrong name makes GetField return null, so the call throws instead of returning a default
    /// value.
    /// </summary>
    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

    /// <summary>
    /// Calling the protected On* method raises the event, so the form's handlers run without real
    /// input.
    /// </summary>
    static void Raise(Control c, string method, EventArgs e) => c.GetType().GetMethod(method, Any).Invoke(c, new object[] { e });

    // Runs the action, closes the message box that it shows and returns the box's caption and text.
    static string[] Box(Action action)
    {
        string[] seen = null;
        // A Windows Forms timer ticks on this thread, inside the message box's modal loop. Because
        // action blocks until the box is closed, the timer is the only way out; if no box appears,
        // seen stays null.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    seen = new[] { f.Text, Field<string>(f, "msgbox_text") };
                    f.Close();
                    return;
                }
        };
        timer.Start();
        action();
        timer.Dispose();
        return seen;
    }

    static Login Shown(string api = "http://127.0.0.1:18765/API/execute.php")
    {
        // The address is set before construction, so each test decides which server the new window
        // uses.
        Login.ApiUrl = api;
        var login = new Login();
        login.Show();
        return login;
    }

    [Fact]
    public void Start_opens_the_login_window_with_its_icon_and_a_masked_password()
    {
        using (var login = Shown())
        {
            Assert.NotNull(login.Icon);
            Assert.Equal('*', Field<TextBox>(login, "Password").PasswordChar);
        }
    }

    [Fact]
    public void Login_button_sends_the_user_to_the_server_that_refuses_the_key()
    {
        using (var login = Shown())
        {
            login.Username.Text = "ali";
            Field<TextBox>(login, "Password").Text = "sifre";
            Assert.Equal(new[] { "Oops..", "The registration key is not valid" }, Box(() => Raise(Field<Button>(login, "LoginBTN"), "OnClick", EventArgs.Empty)));
        }
    }

    [Fact]
    public void Enter_in_a_field_logs_in_and_an_empty_password_is_refused()
    {
        using (var login = Shown())
        {
            login.Username.Text = "ali";
            // The password is empty, so Enter in either field must give the empty-field message
            // and not reach the server.
            foreach (var field in new[] { login.Username, Field<TextBox>(login, "Password") })
                Assert.Equal(new[] { "Oops..", "Lütfen Boş Bırakmayın!" }, Box(() => Raise(field, "OnKeyDown", new KeyEventArgs(Keys.Return))));
        }
    }

    [Fact]
    public void CheckError_shows_undefined_for_an_unknown_code_and_any_other_answer_as_it_is()
    {
        int code = 0;
        // An unknown code gives the "Undefined error" text and returns 1.
        Assert.Equal("Undefined error", Box(() => code = Login.CheckError("FUCK:NO_SUCH_CODE"))[1]);
        Assert.Equal(1, code);
        // Text without a code is shown exactly as received, and 0 is returned.
        Assert.Equal("Bakımdayız", Box(() => code = Login.CheckError("Bakımdayız"))[1]);
        Assert.Equal(0, code);
    }

    [Fact]
    public void No_server_at_the_address_shows_the_server_error_and_resets_the_button()
    {
        // Nothing listens on port 1, so the connection is refused at once.
        using (var login = Shown("http://127.0.0.1:1/API/execute.php"))
        {
            var button = Field<Button>(login, "LoginBTN");
            Assert.Equal(new[] { "SERVER ERROR", "Çevrimdışı, lütfen bizimle iletişime geçin. " }, Box(() => Raise(button, "OnClick", EventArgs.Empty)));
            // After the failure the button must show its idle caption again.
            Assert.Equal("Giriş yap", button.Text);
        }
    }

    [Fact]
    public void Forgotten_password_link_tells_to_contact_the_management()
    {
        using (var login = Shown())
        {
            var link = Field<LinkLabel>(login, "linkLabel1");
            Assert.Equal(new[] { "Şifrenizi mi unuttunuz?", "Yönetim ile iletişime geçebilir yeni şifre talebinde bulunabilirsiniz." },
                Box(() => Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]))));
        }
    }

    [Fact]
    public void Dragging_the_title_bar_moves_the_window()
    {
        using (var login = Shown())
        {
            var panel = Field<Panel>(login, "panel1");
            var start = login.Location;
            // Pressing at (200,20) and moving to (230,60) is a drag of (30,40).
            Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 20, 0));
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 230, 60, 0));
            Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 230, 60, 0));
            // After the button is released, moving the mouse must no longer move the window, so
            // the total stays (30,40).
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 300, 100, 0));
            Assert.Equal(new Point(start.X + 30, start.Y + 40), login.Location);
        }
    }

    [Fact]
    public void X_ends_the_program()
    {
        var login = Shown();
        Raise(Field<Label>(login, "label1"), "OnClick", EventArgs.Empty);
        // DoEvents handles the pending close messages, so the disposal can be seen.
        Application.DoEvents();
        Assert.True(login.IsDisposed);
    }

    [Fact]
    public void Closing_the_account_screen_ends_the_program()
    {
        var login = Shown();
        // Main's FormClosed calls Application.Exit, which closes every open form, including the
        // login window.
        var main = new Main();
        main.Show();
        main.Close();
        Application.DoEvents();
        Assert.True(login.IsDisposed);
    }

    [Fact]
    public void StringToHex_writes_each_character_as_lower_case_hex()
    {
        // 'A' is 0x41 and 'B' is 0x42, which gives "4142".
        Assert.Equal("4142", Login.StringToHex("AB"));
    }
}
