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
        public void AStoredSerialRefusedByTheServerOffersReRegistrationWithTheActivationKey()
        {
            G.g_SerialNo = Serial;
            R.UpdateProdInfo();
            G.g_SerialNo = "";

            // No Continue; 'Register again' opens the registration with the activation key box,
            // which refuses an empty key; the server refuses a typed one.
            string message = null;
            bool offered = true, key = false, stayed = false;
            Answer((typeof(frmRegisterCheck), f =>
            {
                message = FormAccess.Get<RadLabel>(f, "lblMessage").Text;
                offered = FormAccess.Get<RadButton>(f, "cmdContinue").Visible;
                Click(f, "cmdReRegister");
            }),
            (typeof(frmRegisterInitial), f =>
            {
                key = FormAccess.Get<RadTextBox>(f, "txtActivationKey").Visible;
                Enter(f, "txtSerialNo", Serial);
                Click(f, "cmdRegister");
                Enter(f, "txtActivationKey", "AK123");
                Click(f, "cmdRegister");
                stayed = Stays(f);
                Click(f, "cmdCancel");
            }));
            Assert.False(R.CheckRegisterProduct());
            Assert.Equal(L.msg_register_wrong_serialno, message);
            Assert.False(offered);
            Assert.True(key && stayed);
            Assert.Equal(2, boxes.Count);
            Assert.Contains(L.msg_register_input_activatekey, boxes[0]);
            Assert.Contains(L.msg_register_wrong_serialno, boxes[1]);
        }

        [Fact]
        public void ContinueIsOfferedOnlyForANormalLicenceThatHasNotExpired()
        {
            G.g_ExpireRemainDay = 12;
            string message = null;
            Answer((typeof(frmRegisterCheck), f =>
            {
                message = FormAccess.Get<RadLabel>(f, "lblMessage").Text;
                Click(f, FormAccess.Get<RadButton>(f, "cmdContinue").Visible ? "cmdContinue" : "cmdQuit");
            }));
            Assert.Equal(DialogResult.OK, new frmRegisterCheck(R.RegisterType.Normal).ShowDialog());
            Assert.Contains("12", message);
            Assert.Equal(DialogResult.Cancel, new frmRegisterCheck(R.RegisterType.Expired).ShowDialog());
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
