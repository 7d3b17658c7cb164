/*
 * Settings dialog that loads an AppSettings object into its controls, then writes the edited
 * values back into the session's settings. Load fills the controls through SetCfg and only then
 * sets SdhInit, so the phone-prefix preview is rebuilt once rather than on each control change.
 * After that, the phone format, the save-only-with-phone box and the phone prefixes are written
 * into Session.Cfg as soon as their controls change. The login, password, interval and URL fields
 * are copied back only when the form closes with OK.
 */
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static Extensions;

namespace Obsalin
{
    public partial class FrmFreeadsInternationalSetting : UIEditForm
    {
        /// <summary>
        /// Settings object shared with the rest of the program; the change handlers write into its
        /// Cfg directly, not into a copy.
        /// </summary>
        AppSession Session;

        /// <summary>
        /// Stays false while SetCfg first fills the controls during Load, so the text and selection
        /// changes it triggers do not rebuild the prefix preview before both inputs are set.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblDash1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblDash2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblDash3;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmFreeadsInternationalSetting(AppSession session)
        {
            // Must run first, because the lines below and the translation use controls it creates.
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Registering the form lets TranslateForm be called again for it later; the call below
            // applies the current language straight away.
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whether or not SdhInit is set, so the format reaches Session.Cfg even while
            // SetCfg is filling the controls.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }
        private void FrmFreeadsInternationalSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            // One explicit rebuild, since the events raised inside SetCfg were held back by
            // SdhInit.
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings supplies the defaults. Because SdhInit is already true here, the
            // change handlers copy the default phone settings into Session.Cfg at once, whatever
            // button closes the form.
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that, when cfg has no stored password, the box ends up empty
            // instead of keeping an earlier value.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when no item matches, which leaves the combo box with
            // nothing selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (string.IsNullOrEmpty(cfg.Password) == false)
            {
                // The stored password is encrypted; it is decrypted with the same key argument
                // that OnFormClosing passes to EncryptRSA.
                Password.Text = Extensions.DecryptRSA(cfg.Password, Module1.SERT("鮿鮾鮱鮿鮼鮰鮽鮹鮻鮳鮹鮶鮿鮽鮿鮼鮸鮲鯄鮼鮵鮹鮰鮸", 2141845750));
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();


            FilterUrls.Text = cfg.FilterUrls;


        }
        public void TranslateForm()
        {
            // Reads whichever language is current at the time of the call, so calling again after
            // a language change relabels the form.
            var lang = BaseConfig<ConfigKind>.Current;
            Text = lang.Options;

            TabOptions.Text = lang.Options;
            TabFilters.Text = lang.Filters;
            LblLogin.Text = lang.Login;
            LblUsername.Text = lang.Username;
            LblPassword.Text = lang.Password;
            LblOptions.Text = lang.Options;
            IsSaveOnlyHasPhone.Text = lang.IsSaveOnlyHasPhone;
            LblInterval.Text = lang.Interval;
            LblIntervalList.Text = lang.GetList;
            LblIntervalNextPage.Text = lang.NextPage;
            LblIntervalDetail.Text = lang.GetDetail;
            LblSecond1.Text = lang.Seconds;
            LblSecond2.Text = lang.Seconds;
            LblSecond3.Text = lang.Seconds;
            LblFilterUrls.Text = lang.FilterBlockedUrls;
            BtnReset.Text = lang.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            // Starting value for the preview text; it is still used if the try block throws.
            string txt = Module1.SERT("", 1106874951);
            try
            {
                // Strips one character from the prefix input, then writes the cleaned text back to
                // the box and to Session.Cfg.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("᮫", 1882921868), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string format = this.PhoneFormat.Text;
                    // The template is the part of the selected format between the two marker
                    // strings.
                    string templ = StringHelper.GetBetween(format, Module1.SERT("来", 440100685), Module1.SERT("쮅", 228182956));
                    if ( string.IsNullOrEmpty(FilterPhoneInitial.Text) == false )
                    {
                        // With prefixes X and Y in the input, the preview becomes templ+X+suffix,
                        // then the join separator, then templ+Y+suffix.
                        var initArr = FilterPhoneInitial.Text.Split(new[] { Module1.SERT("\uDEF2", 1431101129) }, StringSplitOptions.None);
                        var newInitArr = new List<string>();
                        foreach (var init in initArr)
                        {
                            newInitArr.Add(templ + init + Module1.SERT("쌥쌥", 1037091677));
                        }
                        txt = string.Join(Module1.SERT("\uE670\uE67C", 1703732828), newInitArr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the label below is still set, using the starting value
                // of txt.
                App.Debug(Module1.SERT("", 258988049) + ex.Message, Module1.SERT("", 374675836));
            }
            // The localized PhoneInitial text is appended whether or not a preview was built.
            FilterPhoneInitialInfo.Text = txt + Module1.SERT("ེུ", 990973780) + BaseConfig<ConfigKind>.Current.PhoneInitial;
        }

        private void Password_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// OK stores the fields into the session's settings; Cancel stores nothing.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IsOK)
            {
                AppSettings cfg = Session.Cfg;
                cfg.Username = Username.Text;
                // An empty box stores an empty string rather than an encrypted empty value.
                cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Extensions.EncryptRSA(Password.Text, Module1.SERT("鮿鮾鮱鮿鮼鮰鮽鮹鮻鮳鮹鮶鮿鮽鮿鮼鮸鮲鯄鮼鮵鮹鮰鮸", 2141845750));
                // A field that does not parse keeps its current setting: "abc" leaves
                // IntervalListMin unchanged, while "5" stores 5.
                cfg.IntervalListMin = ToInt(IntervalListMin.Text, cfg.IntervalListMin);
                cfg.IntervalListMax = ToInt(IntervalListMax.Text, cfg.IntervalListMax);
                cfg.IntervalNextPageMin = ToInt(IntervalNextPageMin.Text, cfg.IntervalNextPageMin);
                cfg.IntervalNextPageMax = ToInt(IntervalNextPageMax.Text, cfg.IntervalNextPageMax);
                cfg.IntervalDetailMin = ToInt(IntervalDetailMin.Text, cfg.IntervalDetailMin);
                cfg.IntervalDetailMax = ToInt(IntervalDetailMax.Text, cfg.IntervalDetailMax);
                cfg.FilterUrls = FilterUrls.Text;
            }
            // Runs on both OK and Cancel, after any settings have been copied.
            base.OnFormClosing(e);
        }

        private static int ToInt(string text, int current)
        {
            // Parses with int.TryParse; text that is empty, not a number or out of int range
            // returns current.
            return int.TryParse(text, out int value) ? value : current;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container holding the designer's non-visual components, but only when
            // called through Dispose and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
