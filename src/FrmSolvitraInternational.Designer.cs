using AngleSharp.Dom;
using Mapster;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmSolvitraInternational : FrmWithCallBack
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainContainer = new Sunny.UI.UISplitContainer();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabProcess = new System.Windows.Forms.TabPage();
            this.CountryBox = new Sunny.UI.UIComboBox();
            this.LblCountry = new Sunny.UI.UILabel();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboTreeView();
            this.BtnContinue = new Sunny.UI.UIButton();
            this.Category = new Sunny.UI.UIComboBox();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Waiting = new Sunny.UI.UIProgressIndicator();
            this.BtnOtherOptions = new Sunny.UI.UIButton();
            this.BtnActions = new Sunny.UI.UIButton();
            this.IsDebug = new Sunny.UI.UICheckBox();
            this.LblData = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.BtnExportToExcel = new Sunny.UI.UIButton();
            this.LblOptions = new Sunny.UI.UILabel();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.IsLoadImages = new Sunny.UI.UICheckBox();
            this.BtnProses = new Sunny.UI.UIButton();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.TabResult = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.MnActions = new Sunny.UI.UIContextMenuStrip();
            this.MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTest = new System.Windows.Forms.ToolStripMenuItem();
            this.btnListen = new Sunny.UI.UIButton();
            this.btnWaitData = new Sunny.UI.UIButton();
            this.uiTimerWaitData = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainContainer)).BeginInit();
            ((System.Windows.Forms.SplitContainer)(this.MainContainer)).Panel2.SuspendLayout();
            this.MainContainer.SuspendLayout();
            this.Tab1.SuspendLayout();
            this.TabProcess.SuspendLayout();
            this.MnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainContainer
            // 
            this.MainContainer.ArrowColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.MainContainer.CollapsePanel = Sunny.UI.UISplitContainer.UICollapsePanel.Panel2;
            this.MainContainer.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.MainContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.MainContainer.FixedPanel = global::System.Windows.Forms.FixedPanel.Panel2;
            this.MainContainer.Location = new global::System.Drawing.Point(0, 35);
            this.MainContainer.MinimumSize = new global::System.Drawing.Size(20, 20);
            this.MainContainer.Name = global::Module1.SERT("MstbhbhhwchumcYhmoocscT" + "f", 1240692077);
            this.MainContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainContainer.Panel2
            // 
            this.MainContainer.Panel2.Controls.Add(this.Tab1);
            this.MainContainer.Size = new global::System.Drawing.Size(960, 615);
            this.MainContainer.SplitterDistance = 349;
            this.MainContainer.SplitterWidth = 11;
            this.MainContainer.Style = Sunny.UI.UIStyle.Custom;
            this.MainContainer.TabIndex = 0;
            this.MainContainer.TagString = global::Module1.SERT("", 837780382);
            this.MainContainer.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Tab1
            // 
            this.Tab1.Alignment = global::System.Windows.Forms.TabAlignment.Bottom;
            this.Tab1.Controls.Add(this.TabProcess);
            this.Tab1.Controls.Add(this.TabResult);
            this.Tab1.Controls.Add(this.TabLogs);
            this.Tab1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.Tab1.DrawMode = global::System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.Tab1.FillColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.Tab1.Font = new global::System.Drawing.Font(global::Module1.SERT("TkbuwcbQtYoqokopm", 1995725352), 10.5F);
            this.Tab1.Frame = null;
            this.Tab1.ItemSize = new global::System.Drawing.Size(150, 40);
            this.Tab1.Location = new global::System.Drawing.Point(0, 0);
            this.Tab1.MainPage = "";
            this.Tab1.Name = global::Module1.SERT(".lnkFqrFTjbTqne", 280185243);
            this.Tab1.SelectedIndex = 0;
            this.Tab1.Size = new global::System.Drawing.Size(960, 255);
            this.Tab1.SizeMode = global::System.Windows.Forms.TabSizeMode.Fixed;
            this.Tab1.Style = Sunny.UI.UIStyle.Custom;
            this.Tab1.TabIndex = 0;
            this.Tab1.TabSelectedForeColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Tab1.TabSelectedHighColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Tab1.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TabProcess
            // 
            this.TabProcess.BackColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.TabProcess.Controls.Add(this.CountryBox);
            this.TabProcess.Controls.Add(this.LblCountry);
            this.TabProcess.Controls.Add(this.BtnRefreshList);
            this.TabProcess.Controls.Add(this.BtnAddList);
            this.TabProcess.Controls.Add(this.LblSaveToList);
            this.TabProcess.Controls.Add(this.SaveToList);
            this.TabProcess.Controls.Add(this.BtnContinue);
            this.TabProcess.Controls.Add(this.Category);
            this.TabProcess.Controls.Add(this.LblCategory);
            this.TabProcess.Controls.Add(this.Waiting);
            this.TabProcess.Controls.Add(this.BtnOtherOptions);
            this.TabProcess.Controls.Add(this.BtnActions);
            this.TabProcess.Controls.Add(this.IsDebug);
            this.TabProcess.Controls.Add(this.LblData);
            this.TabProcess.Controls.Add(this.LimitResults);
            this.TabProcess.Controls.Add(this.BtnExportToExcel);
            this.TabProcess.Controls.Add(this.LblOptions);
            this.TabProcess.Controls.Add(this.LblLimitResults);
            this.TabProcess.Controls.Add(this.IsLoadImages);
            this.TabProcess.Controls.Add(this.BtnProses);
            this.TabProcess.Controls.Add(this.Progres);
            this.TabProcess.Controls.Add(this.btnListen);
            this.TabProcess.Controls.Add(this.btnWaitData);
            this.TabProcess.Location = new global::System.Drawing.Point(0, 0);
            this.TabProcess.Name = global::Module1.SERT("⪜⪩⪪⪘⪺⪧⪫⪭⪻⪻", 408103624);
            this.TabProcess.Size = new global::System.Drawing.Size(960, 215);
            this.TabProcess.TabIndex = 0;
            this.TabProcess.Text = global::Module1.SERT("", 1733188878);
            // 
            // CountryBox
            // 
            this.CountryBox.DataSource = null;
            this.CountryBox.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.CountryBox.FillColor = global::System.Drawing.Color.White;
            this.CountryBox.FillColor2 = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.CountryBox.FilterMaxCount = 50;
            this.CountryBox.Font = new global::System.Drawing.Font(global::Module1.SERT("gqefIhpZbrqwisreqzqMubn", 1525060333), 12F);
            this.CountryBox.ItemHoverColor = global::System.Drawing.Color.FromArgb(204, 242, 238);
            this.CountryBox.Items.AddRange(new object[] {
            global::Module1.SERT("", 1155359764),
            global::Module1.SERT("㎡㎕㎓㎔㎒㎁㎌㎉㎁", 56439776),
            global::Module1.SERT("매맆막맆맃맆", 1469626791),
            global::Module1.SERT("஦௩௪\u0B98\u0BFB\u0BFAௗ௧", 441943327),
            global::Module1.SERT("ทนธ\u0E16\u0E03\u0E11นธ", 2026611969),
            global::Module1.SERT("ة\u0629ء\u0626\u0621\u0629\u0631\u0631", 471261575),
            global::Module1.SERT("ค\u0E1A\u0E44\u0E19\u0E40\u0E14\u0E35\u0E22", 836503480),
            global::Module1.SERT("ܦܬܝܘܣܬܪܐ\u0732ܐ", 1923830910),
            global::Module1.SERT("༶\u0F78༼\u0F7B༻༽༹ྦ", 1064334466),
            global::Module1.SERT("", 1733404335),
            global::Module1.SERT("ধҢ়ংহকএালǳᴜŵᴇᴅɪsʜ", 1705338405),
            global::Module1.SERT("ชัึหฺ\u0E3B\u0E7Fฌห\u0E3Eหฺฬ", 1440353887),
            global::Module1.SERT("ЁЂЅ", 1469532006)});
            this.CountryBox.ItemSelectBackColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.CountryBox.ItemSelectForeColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.CountryBox.Location = new global::System.Drawing.Point(148, 11);
            this.CountryBox.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CountryBox.MinimumSize = new global::System.Drawing.Size(63, 0);
            this.CountryBox.Name = global::Module1.SERT("秸秭秴秹秲秬秩括", 823154688);
            this.CountryBox.Padding = new global::System.Windows.Forms.Padding(0, 0, 30, 2);
            this.CountryBox.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.CountryBox.Size = new global::System.Drawing.Size(226, 29);
            this.CountryBox.Style = Sunny.UI.UIStyle.Custom;
            this.CountryBox.TabIndex = 117;
            this.CountryBox.Text = global::Module1.SERT("", 426868720);
            this.CountryBox.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.CountryBox.Watermark = global::Module1.SERT("ᯑ᯦᯳\u1BF7\u1BF5᯽ᯠᯫ", 625482642);
            this.CountryBox.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.CountryBox.SelectedIndexChanged += new global::System.EventHandler(this.CountryBox_SelectedIndexChanged);
            // 
            // LblCountry
            // 
            this.LblCountry.Font = new global::System.Drawing.Font(global::Module1.SERT("", 1376381214), 12F);
            this.LblCountry.Location = new global::System.Drawing.Point(13, 12);
            this.LblCountry.Name = global::Module1.SERT("", 1424206554);
            this.LblCountry.Size = new global::System.Drawing.Size(127, 23);
            this.LblCountry.Style = Sunny.UI.UIStyle.Custom;
            this.LblCountry.TabIndex = 118;
            this.LblCountry.Text = global::Module1.SERT("", 1545781454);
            this.LblCountry.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCountry.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnRefreshList
            // 
            this.BtnRefreshList.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnRefreshList.Enabled = false;
            this.BtnRefreshList.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnRefreshList.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnRefreshList.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnRefreshList.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnRefreshList.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnRefreshList.Font = new global::System.Drawing.Font(global::Module1.SERT("ⵂⵋⵐⵉⵉⵅⵍ", 1856129064), 12F);
            this.BtnRefreshList.ImageAlign = global::System.Drawing.ContentAlignment.TopLeft;
            this.BtnRefreshList.IsCircle = true;
            this.BtnRefreshList.Location = new global::System.Drawing.Point(418, 117);
            this.BtnRefreshList.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnRefreshList.Name = global::Module1.SERT(".bceqydmscpYihbk", 197114091);
            this.BtnRefreshList.Padding = new global::System.Windows.Forms.Padding(5, 9, 0, 0);
            this.BtnRefreshList.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnRefreshList.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnRefreshList.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnRefreshList.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnRefreshList.Size = new global::System.Drawing.Size(30, 33);
            this.BtnRefreshList.Style = Sunny.UI.UIStyle.Custom;
            this.BtnRefreshList.Symbol = 61473;
            this.BtnRefreshList.SymbolSize = 20;
            this.BtnRefreshList.TabIndex = 116;
            this.BtnRefreshList.TipsFont = new global::System.Drawing.Font(global::Module1.SERT("ꝫꝲꝰꝔꝱꝬꝺꝰ", 838967773), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefreshList.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnRefreshList.Click += new global::System.EventHandler(this.BtnRefreshList_Click);
            // 
            // BtnAddList
            // 
            this.BtnAddList.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnAddList.Enabled = false;
            this.BtnAddList.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnAddList.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnAddList.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnAddList.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnAddList.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnAddList.Font = new global::System.Drawing.Font(global::Module1.SERT("∯∋∁∐∍∑∍∄∖≂∻∃∪∇∋", 1534927458), 12F);
            this.BtnAddList.ImageAlign = global::System.Drawing.ContentAlignment.TopLeft;
            this.BtnAddList.IsCircle = true;
            this.BtnAddList.Location = new global::System.Drawing.Point(384, 117);
            this.BtnAddList.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnAddList.Name = global::Module1.SERT("კბდეეტითკცე", 555865399);
            this.BtnAddList.Padding = new global::System.Windows.Forms.Padding(6, 9, 0, 0);
            this.BtnAddList.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnAddList.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnAddList.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnAddList.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnAddList.Size = new global::System.Drawing.Size(30, 33);
            this.BtnAddList.Style = Sunny.UI.UIStyle.Custom;
            this.BtnAddList.Symbol = 61543;
            this.BtnAddList.SymbolSize = 20;
            this.BtnAddList.TabIndex = 111;
            this.BtnAddList.TipsFont = new global::System.Drawing.Font(global::Module1.SERT("٦٧٨٤٦٩٠ٺٽٷٷٴٶٹ", 1381801671), 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddList.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnAddList.Click += new global::System.EventHandler(this.BtnAddList_Click);
            // 
            // LblSaveToList
            // 
            this.LblSaveToList.Font = new global::System.Drawing.Font(global::Module1.SERT("🵛🵘🵓🵄🵝", 1646296986), 12F);
            this.LblSaveToList.Location = new global::System.Drawing.Point(13, 120);
            this.LblSaveToList.Name = global::Module1.SERT("Ϭϡϡώϰ", 524526657);
            this.LblSaveToList.Size = new global::System.Drawing.Size(127, 23);
            this.LblSaveToList.Style = Sunny.UI.UIStyle.Custom;
            this.LblSaveToList.TabIndex = 67;
            this.LblSaveToList.Text = global::Module1.SERT("", 800388359);
            this.LblSaveToList.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSaveToList.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // SaveToList
            // 
            this.SaveToList.CheckBoxes = true;
            this.SaveToList.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.SaveToList.FillColor = global::System.Drawing.Color.White;
            this.SaveToList.FillColor2 = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.SaveToList.Font = new global::System.Drawing.Font(global::Module1.SERT("ㅠㅖㅔㅜㅖㄓㅦㅺ", 854667571), 12F);
            this.SaveToList.Location = new global::System.Drawing.Point(149, 119);
            this.SaveToList.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SaveToList.MinimumSize = new global::System.Drawing.Size(63, 0);
            this.SaveToList.Name = global::Module1.SERT("фѶѡѲуѸћѾѤѣ", 1910703127);
            this.SaveToList.Padding = new global::System.Windows.Forms.Padding(0, 0, 30, 2);
            this.SaveToList.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.SaveToList.Size = new global::System.Drawing.Size(225, 29);
            this.SaveToList.Style = Sunny.UI.UIStyle.Custom;
            this.SaveToList.TabIndex = 7;
            this.SaveToList.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveToList.Watermark = "";
            this.SaveToList.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnContinue
            // 
            this.BtnContinue.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnContinue.FillColor = global::System.Drawing.Color.FromArgb(220, 155, 40);
            this.BtnContinue.FillColor2 = global::System.Drawing.Color.FromArgb(220, 155, 40);
            this.BtnContinue.FillHoverColor = global::System.Drawing.Color.FromArgb(227, 175, 83);
            this.BtnContinue.FillPressColor = global::System.Drawing.Color.FromArgb(176, 124, 32);
            this.BtnContinue.FillSelectedColor = global::System.Drawing.Color.FromArgb(176, 124, 32);
            this.BtnContinue.Font = new global::System.Drawing.Font(global::Module1.SERT("റ൙ൠർ൙ൖ൴ൢ൨", 1303462099), 10.5F);
            this.BtnContinue.Location = new global::System.Drawing.Point(492, 12);
            this.BtnContinue.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnContinue.Name = global::Module1.SERT("๶๽๴", 1876941279);
            this.BtnContinue.RectColor = global::System.Drawing.Color.FromArgb(220, 155, 40);
            this.BtnContinue.RectHoverColor = global::System.Drawing.Color.FromArgb(227, 175, 83);
            this.BtnContinue.RectPressColor = global::System.Drawing.Color.FromArgb(176, 124, 32);
            this.BtnContinue.RectSelectedColor = global::System.Drawing.Color.FromArgb(176, 124, 32);
            this.BtnContinue.Size = new global::System.Drawing.Size(99, 33);
            this.BtnContinue.Style = Sunny.UI.UIStyle.Orange;
            this.BtnContinue.StyleCustomMode = true;
            this.BtnContinue.TabIndex = 3;
            this.BtnContinue.Text = global::Module1.SERT("ተቜቝቇቚቝቆቖ", 894767667);
            this.BtnContinue.Visible = false;
            this.BtnContinue.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnContinue.Click += new global::System.EventHandler(this.BtnContinue_Click);
            // 
            // Category
            // 
            this.Category.DataSource = null;
            this.Category.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            this.Category.FillColor = global::System.Drawing.Color.White;
            this.Category.FillColor2 = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.Category.FilterMaxCount = 50;
            this.Category.Font = new global::System.Drawing.Font(global::Module1.SERT("觛觗觚触觭觥觴触觱", 1761778292), 12F);
            this.Category.ItemHoverColor = global::System.Drawing.Color.FromArgb(204, 242, 238);
            this.Category.Items.AddRange(new object[] {
            global::Module1.SERT("", 935537941),
            global::Module1.SERT("落益損", 1271752075),
            global::Module1.SERT("朘朽朰朡", 917268306),
            global::Module1.SERT("", 219890351),
            global::Module1.SERT("", 1352484848),
            global::Module1.SERT("", 592298240),
            global::Module1.SERT("델덍덜덛", 1143845672),
            global::Module1.SERT("", 473791152),
            global::Module1.SERT("", 927762179)});
            this.Category.ItemSelectBackColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Category.ItemSelectForeColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.Category.Location = new global::System.Drawing.Point(148, 51);
            this.Category.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Category.MinimumSize = new global::System.Drawing.Size(63, 0);
            this.Category.Name = global::Module1.SERT("", 493418904);
            this.Category.Padding = new global::System.Windows.Forms.Padding(0, 0, 30, 2);
            this.Category.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Category.Size = new global::System.Drawing.Size(226, 29);
            this.Category.Style = Sunny.UI.UIStyle.Custom;
            this.Category.TabIndex = 1;
            this.Category.Text = global::Module1.SERT("", 152531015);
            this.Category.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.Category.Watermark = global::Module1.SERT("", 465770307);
            this.Category.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.Category.SelectedIndexChanged += new global::System.EventHandler(this.Category_SelectedIndexChanged);
            // 
            // LblCategory
            // 
            this.LblCategory.Font = new global::System.Drawing.Font(global::Module1.SERT("缏缐缅缊缎缀缉缊缑缃缍缈", 243834641), 12F);
            this.LblCategory.Location = new global::System.Drawing.Point(13, 52);
            this.LblCategory.Name = global::Module1.SERT("ㄴㅘㅅㅣㅔㅛㅓㅑ", 595627104);
            this.LblCategory.Size = new global::System.Drawing.Size(127, 23);
            this.LblCategory.Style = Sunny.UI.UIStyle.Custom;
            this.LblCategory.TabIndex = 36;
            this.LblCategory.Text = global::Module1.SERT("ှလဉဘယဒဏင", 693309565);
            this.LblCategory.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCategory.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Waiting
            // 
            this.Waiting.Font = new global::System.Drawing.Font(global::Module1.SERT("᭱᭕᭟᭎᭓᭏᭓᭚ᭈᬜ᭥᭝᭴᭙᭕", 1980570428), 12F);
            this.Waiting.ForeColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Waiting.Location = new global::System.Drawing.Point(382, 85);
            this.Waiting.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.Waiting.Name = global::Module1.SERT("ʾʣʡʦʧʤ", 1913082178);
            this.Waiting.Size = new global::System.Drawing.Size(32, 32);
            this.Waiting.Style = Sunny.UI.UIStyle.Custom;
            this.Waiting.TabIndex = 32;
            this.Waiting.Text = global::Module1.SERT("猽猋猃猞", 1382445930);
            this.Waiting.Visible = false;
            this.Waiting.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnOtherOptions.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnOtherOptions.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.Font = new global::System.Drawing.Font(global::Module1.SERT("ᑨᑯᑮᑦᑮᑨ", 134403934), 10.5F);
            this.BtnOtherOptions.Location = new global::System.Drawing.Point(492, 150);
            this.BtnOtherOptions.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnOtherOptions.Name = global::Module1.SERT("৷৶", 529965591);
            this.BtnOtherOptions.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnOtherOptions.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnOtherOptions.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnOtherOptions.Size = new global::System.Drawing.Size(151, 33);
            this.BtnOtherOptions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnOtherOptions.TabIndex = 11;
            this.BtnOtherOptions.Text = global::Module1.SERT("", 938701277);
            this.BtnOtherOptions.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnOtherOptions.Click += new global::System.EventHandler(this.BtnOtherOptions_Click);
            // 
            // BtnActions
            // 
            this.BtnActions.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.BtnActions.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnActions.Enabled = false;
            this.BtnActions.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnActions.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.Font = new global::System.Drawing.Font(global::Module1.SERT("ṈṹṻṉṀṗṙ", 135821304), 10.5F);
            this.BtnActions.Location = new global::System.Drawing.Point(841, 12);
            this.BtnActions.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnActions.Name = global::Module1.SERT(".ž", 1012879576);
            this.BtnActions.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnActions.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnActions.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnActions.Size = new global::System.Drawing.Size(104, 33);
            this.BtnActions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnActions.TabIndex = 5;
            this.BtnActions.Text = global::Module1.SERT("ṯṍṚṇṁṀṝ", 1662066222);
            this.BtnActions.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnActions.Click += new global::System.EventHandler(this.BtnActions_Click);
            // 
            // IsDebug
            // 
            this.IsDebug.CheckBoxColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.IsDebug.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.IsDebug.Font = new global::System.Drawing.Font(global::Module1.SERT("🱩🱨🱤🱜🱰🱩🱴🱨🱰🱨", 211957600), 12F);
            this.IsDebug.Location = new global::System.Drawing.Point(148, 156);
            this.IsDebug.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.IsDebug.Name = global::Module1.SERT("Ӏ\u04bdӆӈӄӇ", 2080201155);
            this.IsDebug.Padding = new global::System.Windows.Forms.Padding(22, 0, 0, 0);
            this.IsDebug.Size = new global::System.Drawing.Size(120, 23);
            this.IsDebug.Style = Sunny.UI.UIStyle.Custom;
            this.IsDebug.TabIndex = 9;
            this.IsDebug.Text = global::Module1.SERT("", 1678829978);
            this.IsDebug.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.IsDebug.CheckedChanged += new global::System.EventHandler(this.IsDebug_CheckedChanged);
            // 
            // LblData
            // 
            this.LblData.Font = new global::System.Drawing.Font(global::Module1.SERT("😝😨😠😨", 1528993505), 12F);
            this.LblData.Location = new global::System.Drawing.Point(222, 86);
            this.LblData.Name = global::Module1.SERT("둿둰둯둫둮둾둱", 1111845360);
            this.LblData.Size = new global::System.Drawing.Size(77, 23);
            this.LblData.Style = Sunny.UI.UIStyle.Custom;
            this.LblData.TabIndex = 18;
            this.LblData.Text = global::Module1.SERT("둯둪둿둪", 625193995);
            this.LblData.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblData.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LimitResults
            // 
            this.LimitResults.ButtonFillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ButtonFillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.LimitResults.ButtonFillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.LimitResults.ButtonRectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ButtonRectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.LimitResults.ButtonRectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.LimitResults.Cursor = global::System.Windows.Forms.Cursors.IBeam;
            this.LimitResults.FillColor2 = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.LimitResults.Font = new global::System.Drawing.Font(global::Module1.SERT("⠨⠩⠴⠬⠂—⠸⠳⠳⠦родоелюн", 1414425314), 12F);
            this.LimitResults.Location = new global::System.Drawing.Point(149, 85);
            this.LimitResults.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.LimitResults.MinimumSize = new global::System.Drawing.Size(1, 16);
            this.LimitResults.Name = global::Module1.SERT("˝ˤ˥˜˹˾", 1787619248);
            this.LimitResults.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ScrollBarColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.LimitResults.ShowText = false;
            this.LimitResults.Size = new global::System.Drawing.Size(67, 29);
            this.LimitResults.Style = Sunny.UI.UIStyle.Custom;
            this.LimitResults.TabIndex = 6;
            this.LimitResults.Text = global::Module1.SERT("菅", 1754366965);
            this.LimitResults.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LimitResults.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            this.LimitResults.Watermark = global::Module1.SERT("", 560552325);
            this.LimitResults.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.LimitResults.TextChanged += new global::System.EventHandler(this.LimitResults_TextChanged);
            this.LimitResults.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.LimitResults_KeyDown);
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnExportToExcel.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnExportToExcel.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.Font = new global::System.Drawing.Font(global::Module1.SERT("వడఀవలఓ", 1800981886), 10.5F);
            this.BtnExportToExcel.Location = new global::System.Drawing.Point(492, 12);
            this.BtnExportToExcel.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnExportToExcel.Name = global::Module1.SERT("㍗㍡㍻㍐㍭㍥㍺㍧㍡㍁㍺㍐㍭㍶㍰㍹", 1759392533);
            this.BtnExportToExcel.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnExportToExcel.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnExportToExcel.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnExportToExcel.Size = new global::System.Drawing.Size(151, 33);
            this.BtnExportToExcel.Style = Sunny.UI.UIStyle.Custom;
            this.BtnExportToExcel.TabIndex = 7;
            this.BtnExportToExcel.Text = global::Module1.SERT("", 1374331701);
            this.BtnExportToExcel.Visible = false;
            this.BtnExportToExcel.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnExportToExcel.Click += new global::System.EventHandler(this.BtnExportToExcel_Click);
            // 
            // LblOptions
            // 
            this.LblOptions.Font = new global::System.Drawing.Font(global::Module1.SERT("౧౤౩ష౩౪౸౶", 2002033018), 12F);
            this.LblOptions.Location = new global::System.Drawing.Point(13, 156);
            this.LblOptions.Name = global::Module1.SERT("⦨⦤⧍⦱⦤⦤⦾⦾", 780736711);
            this.LblOptions.Size = new global::System.Drawing.Size(127, 23);
            this.LblOptions.Style = Sunny.UI.UIStyle.Custom;
            this.LblOptions.TabIndex = 14;
            this.LblOptions.Text = global::Module1.SERT("", 1921170875);
            this.LblOptions.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblOptions.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblLimitResults
            // 
            this.LblLimitResults.Font = new global::System.Drawing.Font(global::Module1.SERT("᥺᥻᥼᥵ᥰᥥᥢᥣ", 492910220), 12F);
            this.LblLimitResults.Location = new global::System.Drawing.Point(13, 86);
            this.LblLimitResults.Name = global::Module1.SERT("ΫΤΧΣΤίήήͺνίΰΪνΫΨΩ␲ֺ֛֟֝", 418490703);
            this.LblLimitResults.Size = new global::System.Drawing.Size(127, 23);
            this.LblLimitResults.Style = Sunny.UI.UIStyle.Custom;
            this.LblLimitResults.TabIndex = 13;
            this.LblLimitResults.Text = global::Module1.SERT("", 2146819475);
            this.LblLimitResults.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LblLimitResults.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // IsLoadImages
            // 
            this.IsLoadImages.CheckBoxColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.IsLoadImages.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.IsLoadImages.Font = new global::System.Drawing.Font(global::Module1.SERT("ۙۯۭۥۯڪ۟ۃ", 553780874), 12F);
            this.IsLoadImages.Location = new global::System.Drawing.Point(265, 156);
            this.IsLoadImages.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.IsLoadImages.Name = global::Module1.SERT(".kltjyPdBoutjfObjsfys", 2095246048);
            this.IsLoadImages.Padding = new global::System.Windows.Forms.Padding(22, 0, 0, 0);
            this.IsLoadImages.Size = new global::System.Drawing.Size(223, 23);
            this.IsLoadImages.Style = Sunny.UI.UIStyle.Custom;
            this.IsLoadImages.TabIndex = 10;
            this.IsLoadImages.Text = global::Module1.SERT("", 2030003969);
            this.IsLoadImages.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.IsLoadImages.CheckedChanged += new global::System.EventHandler(this.IsLoadImages_CheckedChanged);
            // 
            // BtnProses
            // 
            this.BtnProses.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.BtnProses.Enabled = false;
            this.BtnProses.FillColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.FillColor2 = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.FillHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnProses.FillPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.FillSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.Font = new global::System.Drawing.Font(global::Module1.SERT("گفقكلپũحئہîللşة", 1493793053), 10.5F);
            this.BtnProses.Location = new global::System.Drawing.Point(384, 12);
            this.BtnProses.MinimumSize = new global::System.Drawing.Size(1, 1);
            this.BtnProses.Name = global::Module1.SERT("๳ૌૌ่ছনปซ늑", 448613212);
            this.BtnProses.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.BtnProses.RectHoverColor = global::System.Drawing.Color.FromArgb(51, 203, 189);
            this.BtnProses.RectPressColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.RectSelectedColor = global::System.Drawing.Color.FromArgb(0, 152, 138);
            this.BtnProses.Size = new global::System.Drawing.Size(86, 33);
            this.BtnProses.Style = Sunny.UI.UIStyle.Custom;
            this.BtnProses.TabIndex = 2;
            this.BtnProses.Text = global::Module1.SERT("", 1345074446);
            this.BtnProses.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            this.BtnProses.Click += new global::System.EventHandler(this.BtnProses_Click);
            // 
            // Progres
            // 
            this.Progres.FillColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.Progres.Font = new global::System.Drawing.Font(global::Module1.SERT("┿┉┋┃┉╌┹┥", 687023468), 10.5F);
            this.Progres.ForeColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Progres.Location = new global::System.Drawing.Point(492, 12);
            this.Progres.MinimumSize = new global::System.Drawing.Size(70, 3);
            this.Progres.Name = global::Module1.SERT("͔͊͛͝͏͛͘͟͟͠͞͝͏\u034b͊͗͛\u034d͓͘͘", 897932982);
            this.Progres.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            this.Progres.Size = new global::System.Drawing.Size(239, 33);
            this.Progres.Style = Sunny.UI.UIStyle.Custom;
            this.Progres.TabIndex = 4;
            this.Progres.Text = global::Module1.SERT("", 294862729);
            this.Progres.Visible = false;
            this.Progres.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TabResult
            // 
            this.TabResult.BackColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.TabResult.Location = new global::System.Drawing.Point(0, 0);
            this.TabResult.Name = global::Module1.SERT("⢕⢠⢣⢓⢤⢲⢴⢭⢵", 263399617);
            this.TabResult.Size = new global::System.Drawing.Size(200, 60);
            this.TabResult.TabIndex = 1;
            this.TabResult.Text = global::Module1.SERT("", 1952794401);
            // 
            // TabLogs
            // 
            this.TabLogs.BackColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.TabLogs.Location = new global::System.Drawing.Point(0, 0);
            this.TabLogs.Name = global::Module1.SERT("talt\"b#wrjktvykgzrBua", 2134460859);
            this.TabLogs.Size = new global::System.Drawing.Size(200, 60);
            this.TabLogs.TabIndex = 2;
            this.TabLogs.Text = global::Module1.SERT("", 96510929);
            // 
            // TimerWaiting
            // 
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new global::System.EventHandler(this.TimerWaiting_Tick);
            // 
            // MnActions
            // 
            this.MnActions.BackColor = global::System.Drawing.Color.FromArgb(238, 251, 250);
            this.MnActions.Font = new global::System.Drawing.Font(global::Module1.SERT("ၪၜၞၖၜမၬၰ", 636620857), 12F);
            this.MnActions.ForeColor = global::System.Drawing.Color.FromArgb(48, 48, 48);
            this.MnActions.ImageScalingSize = new global::System.Drawing.Size(20, 20);
            this.MnActions.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.MnClearCache,
            this.MnTest});
            this.MnActions.Name = global::Module1.SERT(">", 632829585);
            this.MnActions.Size = new global::System.Drawing.Size(186, 68);
            this.MnActions.Style = Sunny.UI.UIStyle.Custom;
            this.MnActions.ZoomScaleRect = new global::System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MnClearCache
            // 
            this.MnClearCache.Name = global::Module1.SERT("ÃÆÅÇÆÁÉ", 1814100042);
            this.MnClearCache.Size = new global::System.Drawing.Size(185, 32);
            this.MnClearCache.Text = global::Module1.SERT("", 1977042014);
            this.MnClearCache.Click += new global::System.EventHandler(this.MnClearCache_Click);
            // 
            // MnTest
            // 
            this.MnTest.Name = global::Module1.SERT("⋆⋥⋤⋽⌁⋧⋫⋺⋬⋼⋣⋷", 286833341);
            this.MnTest.Size = new global::System.Drawing.Size(185, 32);
            this.MnTest.Text = global::Module1.SERT("∷∶∮∰∵∷≂∴∺∱", 285687775);
            this.MnTest.Click += new global::System.EventHandler(this.MnTest_Click);
            // 
            // btnListen
            // 
            this.btnListen.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnListen.Location = new global::System.Drawing.Point(651, 150);
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new global::System.Drawing.Size(86, 33);
            this.btnListen.TabIndex = 119;
            this.btnListen.Text = "Listen";
            this.btnListen.Click += new global::System.EventHandler(this.btnListen_Click);
            // 
            // btnWaitData
            // 
            this.btnWaitData.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnWaitData.Location = new global::System.Drawing.Point(745, 150);
            this.btnWaitData.Name = "btnWaitData";
            this.btnWaitData.Size = new global::System.Drawing.Size(86, 33);
            this.btnWaitData.TabIndex = 120;
            this.btnWaitData.Text = "Wait data";
            // 
            // uiTimerWaitData
            // 
            this.uiTimerWaitData.Interval = 1000;
            this.uiTimerWaitData.Tick += new global::System.EventHandler(this.uiTimerWaitData_Tick);
            // 
            // FrmSolvitraInternational
            // 
            base.AllowShowTitle = true;
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new global::System.Drawing.Size(960, 650);
            this.Controls.Add(this.MainContainer);
            this.Name = global::Module1.SERT("FrmuhnhfbdiaqprmtciEunhldhrft", 1414089563);
            this.Padding = new global::System.Windows.Forms.Padding(0, 35, 0, 0);
            this.PageIndex = 1012;
            this.RectColor = global::System.Drawing.Color.FromArgb(0, 190, 172);
            base.ShowTitle = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Symbol = 362073;
            this.Text = global::Module1.SERT("", 705113263);
            ((System.Windows.Forms.SplitContainer)(this.MainContainer)).Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainContainer)).EndInit();
            this.MainContainer.ResumeLayout(false);
            this.Tab1.ResumeLayout(false);
            this.TabProcess.ResumeLayout(false);
            this.MnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
