using Sunny.UI;

namespace Obsalin
{
    public partial class FrmFreeadsInternationalSetting : UIEditForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabOptions = new System.Windows.Forms.TabPage();
            this.TabFilters = new System.Windows.Forms.TabPage();
            this.FilterUrls = new Sunny.UI.UITextBox();
            this.LblFilterUrls = new Sunny.UI.UILabel();
            this.LblSecond1 = new Sunny.UI.UILabel();
            this.IntervalListMin = new Sunny.UI.UITextBox();
            this.LblIntervalList = new Sunny.UI.UILabel();
            this.LblDash1 = new Sunny.UI.UILabel();
            this.IntervalListMax = new Sunny.UI.UITextBox();
            this.LblDash2 = new Sunny.UI.UILabel();
            this.IntervalNextPageMax = new Sunny.UI.UITextBox();
            this.LblSecond2 = new Sunny.UI.UILabel();
            this.IntervalNextPageMin = new Sunny.UI.UITextBox();
            this.LblIntervalNextPage = new Sunny.UI.UILabel();
            this.LblDash3 = new Sunny.UI.UILabel();
            this.IntervalDetailMax = new Sunny.UI.UITextBox();
            this.LblSecond3 = new Sunny.UI.UILabel();
            this.IntervalDetailMin = new Sunny.UI.UITextBox();
            this.LblIntervalDetail = new Sunny.UI.UILabel();
            this.BtnReset = new Sunny.UI.UISymbolButton();
            this.Password = new Sunny.UI.UITextBox();
            this.LblPassword = new Sunny.UI.UILabel();
            this.Username = new Sunny.UI.UITextBox();
            this.LblUsername = new Sunny.UI.UILabel();
            this.LblLogin = new Sunny.UI.UILabel();
            this.LblInterval = new Sunny.UI.UILabel();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
            this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
            this.FilterPhoneInitial = new Sunny.UI.UITextBox();
            this.LblPhoneFormat = new Sunny.UI.UILabel();
            this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
            this.PhoneFormat = new Sunny.UI.UIComboBox();
            this.Tab1.SuspendLayout();
            this.TabOptions.SuspendLayout();
            this.TabFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabOptions);
            this.Tab1.Controls.Add(this.TabFilters);
            this.Tab1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.Tab1.Location = new global::System.Drawing.Point(0, 35);
            this.Tab1.Name = "Tab1";
            this.Tab1.Size = new global::System.Drawing.Size(560, 395);
            // 
            // TabOptions
            // 
            this.TabOptions.Controls.Add(this.LblLogin);
            this.TabOptions.Controls.Add(this.LblUsername);
            this.TabOptions.Controls.Add(this.Username);
            this.TabOptions.Controls.Add(this.LblPassword);
            this.TabOptions.Controls.Add(this.Password);
            this.TabOptions.Controls.Add(this.LblOptions);
            this.TabOptions.Controls.Add(this.IsSaveOnlyHasPhone);
            this.TabOptions.Controls.Add(this.LblPhoneFormat);
            this.TabOptions.Controls.Add(this.PhoneFormat);
            this.TabOptions.Controls.Add(this.LblFilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitial);
            this.TabOptions.Controls.Add(this.FilterPhoneInitialInfo);
            this.TabOptions.Controls.Add(this.LblInterval);
            this.TabOptions.Controls.Add(this.LblIntervalList);
            this.TabOptions.Controls.Add(this.IntervalListMin);
            this.TabOptions.Controls.Add(this.LblDash1);
            this.TabOptions.Controls.Add(this.IntervalListMax);
            this.TabOptions.Controls.Add(this.LblSecond1);
            this.TabOptions.Controls.Add(this.LblIntervalNextPage);
            this.TabOptions.Controls.Add(this.IntervalNextPageMin);
            this.TabOptions.Controls.Add(this.LblDash2);
            this.TabOptions.Controls.Add(this.IntervalNextPageMax);
            this.TabOptions.Controls.Add(this.LblSecond2);
            this.TabOptions.Controls.Add(this.LblIntervalDetail);
            this.TabOptions.Controls.Add(this.IntervalDetailMin);
            this.TabOptions.Controls.Add(this.LblDash3);
            this.TabOptions.Controls.Add(this.IntervalDetailMax);
            this.TabOptions.Controls.Add(this.LblSecond3);
            this.TabOptions.Controls.Add(this.BtnReset);
            this.TabOptions.Location = new global::System.Drawing.Point(4, 22);
            this.TabOptions.Name = "TabOptions";
            this.TabOptions.Size = new global::System.Drawing.Size(552, 369);
            this.TabOptions.Text = "";
            // 
            // TabFilters
            // 
            this.TabFilters.Controls.Add(this.LblFilterUrls);
            this.TabFilters.Controls.Add(this.FilterUrls);
            this.TabFilters.Location = new global::System.Drawing.Point(4, 22);
            this.TabFilters.Name = "TabFilters";
            this.TabFilters.Size = new global::System.Drawing.Size(552, 369);
            this.TabFilters.TabIndex = 1;
            this.TabFilters.Text = "";
            // 
            // LblLogin
            // 
            this.LblLogin.Location = new global::System.Drawing.Point(10, 8);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new global::System.Drawing.Size(530, 20);
            this.LblLogin.Text = "";
            this.LblLogin.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblUsername
            // 
            this.LblUsername.Location = new global::System.Drawing.Point(20, 32);
            this.LblUsername.Name = "LblUsername";
            this.LblUsername.Size = new global::System.Drawing.Size(125, 23);
            this.LblUsername.TabIndex = 1;
            this.LblUsername.Text = "";
            this.LblUsername.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Username
            // 
            this.Username.Location = new global::System.Drawing.Point(150, 32);
            this.Username.Name = "Username";
            this.Username.Size = new global::System.Drawing.Size(220, 23);
            this.Username.TabIndex = 2;
            // 
            // LblPassword
            // 
            this.LblPassword.Location = new global::System.Drawing.Point(20, 60);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new global::System.Drawing.Size(125, 23);
            this.LblPassword.TabIndex = 3;
            this.LblPassword.Text = "";
            this.LblPassword.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Password
            // 
            this.Password.Location = new global::System.Drawing.Point(150, 60);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new global::System.Drawing.Size(220, 23);
            this.Password.TabIndex = 4;
            this.Password.TextChanged += new global::System.EventHandler(this.Password_TextChanged);
            // 
            // LblOptions
            // 
            this.LblOptions.Location = new global::System.Drawing.Point(10, 92);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new global::System.Drawing.Size(530, 20);
            this.LblOptions.TabIndex = 5;
            this.LblOptions.Text = "";
            this.LblOptions.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IsSaveOnlyHasPhone
            // 
            this.IsSaveOnlyHasPhone.Location = new global::System.Drawing.Point(20, 114);
            this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
            this.IsSaveOnlyHasPhone.Size = new global::System.Drawing.Size(500, 24);
            this.IsSaveOnlyHasPhone.TabIndex = 6;
            this.IsSaveOnlyHasPhone.Text = "";
            this.IsSaveOnlyHasPhone.CheckedChanged += new global::System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
            // 
            // LblPhoneFormat
            // 
            this.LblPhoneFormat.Location = new global::System.Drawing.Point(20, 142);
            this.LblPhoneFormat.Name = "LblPhoneFormat";
            this.LblPhoneFormat.Size = new global::System.Drawing.Size(125, 23);
            this.LblPhoneFormat.TabIndex = 7;
            this.LblPhoneFormat.Text = "Phone format";
            this.LblPhoneFormat.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PhoneFormat
            // 
            this.PhoneFormat.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            // The formats PhoneFormatGetId gives, and the settings' default.
            this.PhoneFormat.Items.AddRange(new object[] {
            Module1.SERT("⎣⎘⎟⎂⎓⎒⏖⎽⎟⎘⎑⎒⎙⎛⏖⏞⏝⏂⏂⏟", 410330102),
            Module1.SERT("ﯛﯴﯬﯫﯥﯧﯽﯺﯯﯠﮮﮦﮥ﮷﮷﮶ﮧ", 585169806),
            Module1.SERT("㈃㈤㈭㈠㈳㈴㈲㉡㉩㉪㉲㉶㉴㉨", 505098817)});
            this.PhoneFormat.Location = new global::System.Drawing.Point(150, 142);
            this.PhoneFormat.Name = "PhoneFormat";
            this.PhoneFormat.Size = new global::System.Drawing.Size(300, 23);
            this.PhoneFormat.TabIndex = 8;
            this.PhoneFormat.SelectedIndexChanged += new global::System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
            // 
            // LblFilterPhoneInitial
            // 
            this.LblFilterPhoneInitial.Location = new global::System.Drawing.Point(20, 170);
            this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
            this.LblFilterPhoneInitial.Size = new global::System.Drawing.Size(125, 23);
            this.LblFilterPhoneInitial.TabIndex = 9;
            this.LblFilterPhoneInitial.Text = "Phone initials";
            this.LblFilterPhoneInitial.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FilterPhoneInitial
            // 
            this.FilterPhoneInitial.Location = new global::System.Drawing.Point(150, 170);
            this.FilterPhoneInitial.Name = "FilterPhoneInitial";
            this.FilterPhoneInitial.Size = new global::System.Drawing.Size(300, 23);
            this.FilterPhoneInitial.TabIndex = 10;
            this.FilterPhoneInitial.TextChanged += new global::System.EventHandler(this.FilterPhoneInitial_TextChanged);
            // 
            // FilterPhoneInitialInfo
            // 
            this.FilterPhoneInitialInfo.Location = new global::System.Drawing.Point(20, 196);
            this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
            this.FilterPhoneInitialInfo.Size = new global::System.Drawing.Size(520, 38);
            this.FilterPhoneInitialInfo.TabIndex = 11;
            // 
            // LblInterval
            // 
            this.LblInterval.Location = new global::System.Drawing.Point(10, 240);
            this.LblInterval.Name = "LblInterval";
            this.LblInterval.Size = new global::System.Drawing.Size(530, 20);
            this.LblInterval.TabIndex = 12;
            this.LblInterval.Text = "";
            this.LblInterval.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblIntervalList
            // 
            this.LblIntervalList.Location = new global::System.Drawing.Point(20, 264);
            this.LblIntervalList.Name = "LblIntervalList";
            this.LblIntervalList.Size = new global::System.Drawing.Size(125, 23);
            this.LblIntervalList.TabIndex = 13;
            this.LblIntervalList.Text = "";
            this.LblIntervalList.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IntervalListMin
            // 
            this.IntervalListMin.Location = new global::System.Drawing.Point(150, 264);
            this.IntervalListMin.Name = "IntervalListMin";
            this.IntervalListMin.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalListMin.TabIndex = 14;
            this.IntervalListMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblDash1
            // 
            this.LblDash1.Location = new global::System.Drawing.Point(212, 264);
            this.LblDash1.Name = "LblDash1";
            this.LblDash1.Size = new global::System.Drawing.Size(16, 23);
            this.LblDash1.TabIndex = 15;
            this.LblDash1.Text = "-";
            this.LblDash1.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalListMax
            // 
            this.IntervalListMax.Location = new global::System.Drawing.Point(230, 264);
            this.IntervalListMax.Name = "IntervalListMax";
            this.IntervalListMax.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalListMax.TabIndex = 16;
            this.IntervalListMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond1
            // 
            this.LblSecond1.Location = new global::System.Drawing.Point(296, 264);
            this.LblSecond1.Name = "LblSecond1";
            this.LblSecond1.Size = new global::System.Drawing.Size(90, 23);
            this.LblSecond1.TabIndex = 17;
            this.LblSecond1.Text = "";
            this.LblSecond1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblIntervalNextPage
            // 
            this.LblIntervalNextPage.Location = new global::System.Drawing.Point(20, 292);
            this.LblIntervalNextPage.Name = "LblIntervalNextPage";
            this.LblIntervalNextPage.Size = new global::System.Drawing.Size(125, 23);
            this.LblIntervalNextPage.TabIndex = 18;
            this.LblIntervalNextPage.Text = "";
            this.LblIntervalNextPage.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IntervalNextPageMin
            // 
            this.IntervalNextPageMin.Location = new global::System.Drawing.Point(150, 292);
            this.IntervalNextPageMin.Name = "IntervalNextPageMin";
            this.IntervalNextPageMin.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalNextPageMin.TabIndex = 19;
            this.IntervalNextPageMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblDash2
            // 
            this.LblDash2.Location = new global::System.Drawing.Point(212, 292);
            this.LblDash2.Name = "LblDash2";
            this.LblDash2.Size = new global::System.Drawing.Size(16, 23);
            this.LblDash2.TabIndex = 20;
            this.LblDash2.Text = "-";
            this.LblDash2.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalNextPageMax
            // 
            this.IntervalNextPageMax.Location = new global::System.Drawing.Point(230, 292);
            this.IntervalNextPageMax.Name = "IntervalNextPageMax";
            this.IntervalNextPageMax.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalNextPageMax.TabIndex = 21;
            this.IntervalNextPageMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond2
            // 
            this.LblSecond2.Location = new global::System.Drawing.Point(296, 292);
            this.LblSecond2.Name = "LblSecond2";
            this.LblSecond2.Size = new global::System.Drawing.Size(90, 23);
            this.LblSecond2.TabIndex = 22;
            this.LblSecond2.Text = "";
            this.LblSecond2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblIntervalDetail
            // 
            this.LblIntervalDetail.Location = new global::System.Drawing.Point(20, 320);
            this.LblIntervalDetail.Name = "LblIntervalDetail";
            this.LblIntervalDetail.Size = new global::System.Drawing.Size(125, 23);
            this.LblIntervalDetail.TabIndex = 23;
            this.LblIntervalDetail.Text = "";
            this.LblIntervalDetail.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IntervalDetailMin
            // 
            this.IntervalDetailMin.Location = new global::System.Drawing.Point(150, 320);
            this.IntervalDetailMin.Name = "IntervalDetailMin";
            this.IntervalDetailMin.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalDetailMin.TabIndex = 24;
            this.IntervalDetailMin.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblDash3
            // 
            this.LblDash3.Location = new global::System.Drawing.Point(212, 320);
            this.LblDash3.Name = "LblDash3";
            this.LblDash3.Size = new global::System.Drawing.Size(16, 23);
            this.LblDash3.TabIndex = 25;
            this.LblDash3.Text = "-";
            this.LblDash3.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IntervalDetailMax
            // 
            this.IntervalDetailMax.Location = new global::System.Drawing.Point(230, 320);
            this.IntervalDetailMax.Name = "IntervalDetailMax";
            this.IntervalDetailMax.Size = new global::System.Drawing.Size(60, 23);
            this.IntervalDetailMax.TabIndex = 26;
            this.IntervalDetailMax.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            // 
            // LblSecond3
            // 
            this.LblSecond3.Location = new global::System.Drawing.Point(296, 320);
            this.LblSecond3.Name = "LblSecond3";
            this.LblSecond3.Size = new global::System.Drawing.Size(90, 23);
            this.LblSecond3.TabIndex = 27;
            this.LblSecond3.Text = "";
            this.LblSecond3.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnReset
            // 
            this.BtnReset.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnReset.Location = new global::System.Drawing.Point(400, 318);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new global::System.Drawing.Size(140, 30);
            this.BtnReset.TabIndex = 28;
            this.BtnReset.Text = "";
            this.BtnReset.Click += new global::System.EventHandler(this.BtnReset_Click);
            // 
            // LblFilterUrls
            // 
            this.LblFilterUrls.Location = new global::System.Drawing.Point(10, 8);
            this.LblFilterUrls.Name = "LblFilterUrls";
            this.LblFilterUrls.Size = new global::System.Drawing.Size(530, 20);
            this.LblFilterUrls.Text = "";
            this.LblFilterUrls.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FilterUrls
            // 
            this.FilterUrls.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
            this.FilterUrls.Location = new global::System.Drawing.Point(10, 32);
            this.FilterUrls.Multiline = true;
            this.FilterUrls.Name = "FilterUrls";
            this.FilterUrls.ScrollBars = global::System.Windows.Forms.ScrollBars.Vertical;
            this.FilterUrls.Size = new global::System.Drawing.Size(530, 322);
            this.FilterUrls.TabIndex = 1;
            // 
            // FrmFreeadsInternationalSetting
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new global::System.Drawing.Size(560, 470);
            this.Controls.Add(this.Tab1);
            this.Name = "FrmFreeadsInternationalSetting";
            this.Text = "";
            this.Load += new global::System.EventHandler(this.FrmFreeadsInternationalSetting_Load);
            this.Tab1.ResumeLayout(false);
            this.TabOptions.ResumeLayout(false);
            this.TabOptions.PerformLayout();
            this.TabFilters.ResumeLayout(false);
            this.TabFilters.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
