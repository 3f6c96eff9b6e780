using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using G = clsGlobal.clsGlobal;
using L = clsLang.clsLang;
using R = clsRegister.clsRegister;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The start-up gate through clsRegister's own calls, with the local store in a temporary
    /// directory and the licence server's refusals from the vendor server stand-in
    /// (tests/run-in-netns.sh). The '/guest' start is not tested: CheckPassword reads it from
    /// Environment.GetCommandLineArgs(), which a test cannot set.
    /// </summary>
    public class GateTests : ProgramDataTest
    {
        // The message boxes the dialogs showed.
        readonly List<string> boxes = new List<string>();

        public GateTests() : base("gate")
        {
            // As at a first start: nothing registered, no password, not signed in.
            G.g_SerialNo = G.g_Password = G.g_PCRandomKey = G.g_EMail = "";
            G.g_IsGenuine = G.g_IsExpired = G.g_IsUnlimitedLicense = G.g_IsMaster = false;
        }

        /// <summary>
        /// Answers the dialogs a gate call opens: message boxes with OK, a form of a type named in
        /// steps by its step. A step runs after the timer's tick (BeginInvoke), so the message
        /// boxes it opens are answered too.
        /// </summary>
        void Answer(params (Type form, Action<Form> step)[] steps)
        {
            boxes.Clear();
            Modal.Handle(f =>
            {
                if (Modal.IsMessageBox(f))
                {
                    boxes.Add(Modal.TextOf(f));
                    f.DialogResult = DialogResult.OK;
                }
                foreach (var s in steps.Where(s => s.form == f.GetType())) f.BeginInvoke(s.step, f);
                return false;
            });
        }

        static void Click(Form f, string button) => FormAccess.Get<RadButton>(f, button).PerformClick();
        static void Enter(Form f, string box, string text) => FormAccess.Get<RadTextBox>(f, box).Text = text;
        static bool Stays(Form f) => f.Visible && f.DialogResult == DialogResult.None;

        [Fact]
        public void WithoutASerialRegistrationOpensAndCancelEndsTheStart()
        {
            bool stayed = false;
            Answer((typeof(frmRegisterInitial), f =>
            {
                Enter(f, "txtSerialNo", Serial);
                Click(f, "cmdRegister");
                stayed = Stays(f);
                Click(f, "cmdCancel");
            }));
            Assert.False(R.CheckRegisterProduct());
            Assert.True(stayed);
            Assert.Contains(L.msg_register_wrong_serialno, Assert.Single(boxes));
            Assert.Equal("", G.g_SerialNo);
        }

        [Fact]
        public void AStoredSerialRefusedByTheServerLeadsToTheCheckForm()
        {
            G.g_SerialNo = Serial;
            R.UpdateProdInfo();
            G.g_SerialNo = "";

            // Retry asks the server again and stays; Quit ends the start.
            string message = null;
            bool stayed = false;
            Answer((typeof(frmRegisterCheck), f =>
            {
                message = FormAccess.Get<RadLabel>(f, "lblMessage").Text;
                Click(f, "cmdRetry");
                stayed = Stays(f);
                Click(f, "cmdQuit");
            }));
            Assert.False(R.CheckRegisterProduct());
            Assert.Equal(L.msg_register_wrong_serialno, message);
            Assert.True(stayed);
            Assert.Contains(L.msg_register_wrong_serialno, Assert.Single(boxes));

            // 'Register again' opens the registration in activation mode.
            bool activation = false;
            Answer((typeof(frmRegisterCheck), f => Click(f, "cmdReRegister")),
                   (typeof(frmRegisterInitial), f => { activation = FormAccess.Get<RadLabel>(f, "lblActivation").Visible; Click(f, "cmdCancel"); }));
            Assert.False(R.CheckRegisterProduct());
            Assert.True(activation);
        }

        [Fact]
        public void TheFirstPasswordIsRegisteredAndAskedForAtTheNextStart()
        {
            bool result = false;
            Answer((typeof(frmPassword_NoInternet), f =>
            {
                Enter(f, "txtPassword", "secret");
                Enter(f, "txtPasswordConfirm", "secret");
                Click(f, "cmdNext");
            }),
            (typeof(frmLicenseResult), f => { result = true; Click(f, "cmdOK"); }));
            Assert.True(R.CheckPassword());
            Assert.True(G.g_IsMaster);
            Assert.True(result);

            // The next start: CheckPassword reads the stored password and frmLogon asks for it.
            G.g_Password = "";
            G.g_IsMaster = false;
            bool stayed = false;
            Answer((typeof(frmLogon), f =>
            {
                Enter(f, "txtPassword", "wrong");
                Click(f, "cmdOK");
                stayed = Stays(f);
                Enter(f, "txtPassword", "secret");
                Click(f, "cmdOK");
            }));
            Assert.True(R.CheckPassword());
            Assert.True(stayed);
            Assert.Contains(L.msg_com_wrong_password, Assert.Single(boxes));
            Assert.True(G.g_IsMaster);
        }

        [Fact]
        public void CancelledLogonRunsAsGuest()
        {
            clsSQLite.clsSQLite.SetRegisterPassword(clsCommon.main.EncryptString("secret"), false);
            G.g_IsMaster = true;
            Answer((typeof(frmLogon), f => Click(f, "cmdCancel")));
            Assert.True(R.CheckPassword());
            Assert.False(G.g_IsMaster);
        }
    }
}
