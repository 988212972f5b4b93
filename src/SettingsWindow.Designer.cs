using System.Drawing;
using System.Windows.Forms;

namespace DRARETRO
{
    partial class SettingsWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            OkButton = new Button();
            CancButton = new Button();
            SettingsTabControl = new TabControl();
            ConnectionPage = new TabPage();
            DownloadsPage = new TabPage();
            CookiesPage = new TabPage();
            ProgramPage = new TabPage();
            HotKeysPage = new TabPage();
            FiltersPage = new TabPage();
            CategoriesPage = new TabPage();
            UseProxyCheckBox = new CheckBox();
            label1 = new Label();
            ProxyHostBox = new TextBox();
            label2 = new Label();
            ProxyPortBox = new TextBox();
            label3 = new Label();
            ProxyLoginBox = new TextBox();
            label4 = new Label();
            ProxyPasswordBox = new TextBox();
            label5 = new Label();
            UserAgentBox = new TextBox();
            label6 = new Label();
            label7 = new Label();
            PageAnalyseTOBox = new NumericUpDown();
            label8 = new Label();
            ImageDownloadTOBox = new NumericUpDown();
            label9 = new Label();
            PreviewDownloadTOBox = new NumericUpDown();
            label10 = new Label();
            GettingSizeTOBox = new NumericUpDown();
            label11 = new Label();
            ConcurrentDownloadsBox = new NumericUpDown();
            label12 = new Label();
            ConcurrentPreviewDownloadsBox = new NumericUpDown();
            label13 = new Label();
            ConcurrentGettingSizeBox = new NumericUpDown();
            label14 = new Label();
            MaximumRetriesBox = new NumericUpDown();
            label15 = new Label();
            PauseBetweenRetriesBox = new NumericUpDown();
            label16 = new Label();
            PreviewMaximumRetriesBox = new NumericUpDown();
            label17 = new Label();
            GettingSizeMaximumRetriesBox = new NumericUpDown();
            label18 = new Label();
            MaximumGlobalRetriesBox = new NumericUpDown();
            label19 = new Label();
            ZeroPaddingBox = new NumericUpDown();
            label20 = new Label();
            PreviewsPerPageBox = new NumericUpDown();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            CookieList = new ListView();
            label21 = new Label();
            CookieDomainBox = new TextBox();
            label22 = new Label();
            CookieNameBox = new TextBox();
            label23 = new Label();
            CookieValueBox = new TextBox();
            label24 = new Label();
            CookiePathBox = new TextBox();
            AddCookieButton = new Button();
            RemoveCookieButton = new Button();
            RememberSizeAndPosCheckBox = new CheckBox();
            ConfirmExitCheckBox = new CheckBox();
            WatchClipboardCheckBox = new CheckBox();
            StartWithWindowsCheckBox = new CheckBox();
            StartMinimizedCheckBox = new CheckBox();
            ResumeDownloadCheckBox = new CheckBox();
            CheckForUpdateCheckBox = new CheckBox();
            EnableSetNamesLoggingCheckBox = new CheckBox();
            label25 = new Label();
            UpdatePluginsLinkBox = new TextBox();
            RegisterHotKeysCheckBox = new CheckBox();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            columnHeader7 = new ColumnHeader();
            HotKeysList = new ListView();
            label26 = new Label();
            RemoveAnonymizersCheckBox = new CheckBox();
            AnonymizersBox = new TextBox();
            UseClipboardFilterCheckBox = new CheckBox();
            ClipboardFilterBox = new TextBox();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            CategoryList = new ListView();
            label27 = new Label();
            CategoryNameBox = new TextBox();
            label28 = new Label();
            CategorySubfolderBox = new TextBox();
            AddCategoryButton = new Button();
            RemoveCategoryButton = new Button();
            SettingsTabControl.SuspendLayout();
            ConnectionPage.SuspendLayout();
            DownloadsPage.SuspendLayout();
            CookiesPage.SuspendLayout();
            ProgramPage.SuspendLayout();
            HotKeysPage.SuspendLayout();
            FiltersPage.SuspendLayout();
            CategoriesPage.SuspendLayout();
            SuspendLayout();
            // 
            // OkButton
            // 
            OkButton.DialogResult = DialogResult.OK;
            OkButton.FlatStyle = FlatStyle.Flat;
            OkButton.Image = Properties.Resources.ok;
            OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            OkButton.Location = new Point(322, 375);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(90, 23);
            OkButton.Text = "   Ok";
            // 
            // CancButton
            // 
            CancButton.DialogResult = DialogResult.Cancel;
            CancButton.FlatStyle = FlatStyle.Flat;
            CancButton.Image = Properties.Resources.Delete;
            CancButton.ImageAlign = ContentAlignment.MiddleLeft;
            CancButton.Location = new Point(418, 375);
            CancButton.Name = "CancButton";
            CancButton.Size = new Size(90, 23);
            CancButton.Text = "      Cancel";
            // 
            // SettingsTabControl
            // 
            SettingsTabControl.Controls.Add(ConnectionPage);
            SettingsTabControl.Controls.Add(DownloadsPage);
            SettingsTabControl.Controls.Add(CookiesPage);
            SettingsTabControl.Controls.Add(ProgramPage);
            SettingsTabControl.Controls.Add(HotKeysPage);
            SettingsTabControl.Controls.Add(FiltersPage);
            SettingsTabControl.Controls.Add(CategoriesPage);
            SettingsTabControl.Location = new Point(12, 12);
            SettingsTabControl.Name = "SettingsTabControl";
            SettingsTabControl.SelectedIndex = 0;
            SettingsTabControl.Size = new Size(496, 354);
            // 
            // ConnectionPage
            // 
            ConnectionPage.Controls.Add(UseProxyCheckBox);
            ConnectionPage.Controls.Add(label1);
            ConnectionPage.Controls.Add(ProxyHostBox);
            ConnectionPage.Controls.Add(label2);
            ConnectionPage.Controls.Add(ProxyPortBox);
            ConnectionPage.Controls.Add(label3);
            ConnectionPage.Controls.Add(ProxyLoginBox);
            ConnectionPage.Controls.Add(label4);
            ConnectionPage.Controls.Add(ProxyPasswordBox);
            ConnectionPage.Controls.Add(label5);
            ConnectionPage.Controls.Add(UserAgentBox);
            ConnectionPage.Controls.Add(label6);
            ConnectionPage.Controls.Add(label7);
            ConnectionPage.Controls.Add(PageAnalyseTOBox);
            ConnectionPage.Controls.Add(label8);
            ConnectionPage.Controls.Add(ImageDownloadTOBox);
            ConnectionPage.Controls.Add(label9);
            ConnectionPage.Controls.Add(PreviewDownloadTOBox);
            ConnectionPage.Controls.Add(label10);
            ConnectionPage.Controls.Add(GettingSizeTOBox);
            ConnectionPage.Name = "ConnectionPage";
            ConnectionPage.Padding = new Padding(3);
            ConnectionPage.Text = "Connection";
            ConnectionPage.UseVisualStyleBackColor = true;
            // 
            // DownloadsPage
            // 
            DownloadsPage.Controls.Add(label11);
            DownloadsPage.Controls.Add(ConcurrentDownloadsBox);
            DownloadsPage.Controls.Add(label12);
            DownloadsPage.Controls.Add(ConcurrentPreviewDownloadsBox);
            DownloadsPage.Controls.Add(label13);
            DownloadsPage.Controls.Add(ConcurrentGettingSizeBox);
            DownloadsPage.Controls.Add(label14);
            DownloadsPage.Controls.Add(MaximumRetriesBox);
            DownloadsPage.Controls.Add(label15);
            DownloadsPage.Controls.Add(PauseBetweenRetriesBox);
            DownloadsPage.Controls.Add(label16);
            DownloadsPage.Controls.Add(PreviewMaximumRetriesBox);
            DownloadsPage.Controls.Add(label17);
            DownloadsPage.Controls.Add(GettingSizeMaximumRetriesBox);
            DownloadsPage.Controls.Add(label18);
            DownloadsPage.Controls.Add(MaximumGlobalRetriesBox);
            DownloadsPage.Controls.Add(label19);
            DownloadsPage.Controls.Add(ZeroPaddingBox);
            DownloadsPage.Controls.Add(label20);
            DownloadsPage.Controls.Add(PreviewsPerPageBox);
            DownloadsPage.Name = "DownloadsPage";
            DownloadsPage.Padding = new Padding(3);
            DownloadsPage.Text = "Downloads";
            DownloadsPage.UseVisualStyleBackColor = true;
            // 
            // CookiesPage
            // 
            CookiesPage.Controls.Add(CookieList);
            CookiesPage.Controls.Add(label21);
            CookiesPage.Controls.Add(CookieDomainBox);
            CookiesPage.Controls.Add(label22);
            CookiesPage.Controls.Add(CookieNameBox);
            CookiesPage.Controls.Add(label23);
            CookiesPage.Controls.Add(CookieValueBox);
            CookiesPage.Controls.Add(label24);
            CookiesPage.Controls.Add(CookiePathBox);
            CookiesPage.Controls.Add(AddCookieButton);
            CookiesPage.Controls.Add(RemoveCookieButton);
            CookiesPage.Name = "CookiesPage";
            CookiesPage.Padding = new Padding(3);
            CookiesPage.Text = "Cookies";
            CookiesPage.UseVisualStyleBackColor = true;
            // 
            // ProgramPage
            // 
            ProgramPage.Controls.Add(RememberSizeAndPosCheckBox);
            ProgramPage.Controls.Add(ConfirmExitCheckBox);
            ProgramPage.Controls.Add(WatchClipboardCheckBox);
            ProgramPage.Controls.Add(StartWithWindowsCheckBox);
            ProgramPage.Controls.Add(StartMinimizedCheckBox);
            ProgramPage.Controls.Add(ResumeDownloadCheckBox);
            ProgramPage.Controls.Add(CheckForUpdateCheckBox);
            ProgramPage.Controls.Add(EnableSetNamesLoggingCheckBox);
            ProgramPage.Controls.Add(label25);
            ProgramPage.Controls.Add(UpdatePluginsLinkBox);
            ProgramPage.Name = "ProgramPage";
            ProgramPage.Padding = new Padding(3);
            ProgramPage.Text = "Program";
            ProgramPage.UseVisualStyleBackColor = true;
            // 
            // HotKeysPage
            // 
            HotKeysPage.Controls.Add(RegisterHotKeysCheckBox);
            HotKeysPage.Controls.Add(HotKeysList);
            HotKeysPage.Controls.Add(label26);
            HotKeysPage.Name = "HotKeysPage";
            HotKeysPage.Padding = new Padding(3);
            HotKeysPage.Text = "Hot keys";
            HotKeysPage.UseVisualStyleBackColor = true;
            // 
            // FiltersPage
            // 
            FiltersPage.Controls.Add(RemoveAnonymizersCheckBox);
            FiltersPage.Controls.Add(AnonymizersBox);
            FiltersPage.Controls.Add(UseClipboardFilterCheckBox);
            FiltersPage.Controls.Add(ClipboardFilterBox);
            FiltersPage.Name = "FiltersPage";
            FiltersPage.Padding = new Padding(3);
            FiltersPage.Text = "Filters";
            FiltersPage.UseVisualStyleBackColor = true;
            // 
            // CategoriesPage
            // 
            CategoriesPage.Controls.Add(CategoryList);
            CategoriesPage.Controls.Add(label27);
            CategoriesPage.Controls.Add(CategoryNameBox);
            CategoriesPage.Controls.Add(label28);
            CategoriesPage.Controls.Add(CategorySubfolderBox);
            CategoriesPage.Controls.Add(AddCategoryButton);
            CategoriesPage.Controls.Add(RemoveCategoryButton);
            CategoriesPage.Name = "CategoriesPage";
            CategoriesPage.Padding = new Padding(3);
            CategoriesPage.Text = "Categories";
            CategoriesPage.UseVisualStyleBackColor = true;
            // 
            // UseProxyCheckBox
            // 
            UseProxyCheckBox.AutoSize = true;
            UseProxyCheckBox.FlatStyle = FlatStyle.Flat;
            UseProxyCheckBox.Location = new Point(12, 12);
            UseProxyCheckBox.Name = "UseProxyCheckBox";
            UseProxyCheckBox.Text = "Use proxy server";
            UseProxyCheckBox.CheckedChanged += UseProxyCheckBox_CheckedChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 41);
            label1.Name = "label1";
            label1.Text = "Host:";
            // 
            // ProxyHostBox
            // 
            ProxyHostBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyHostBox.Location = new Point(90, 38);
            ProxyHostBox.Name = "ProxyHostBox";
            ProxyHostBox.Size = new Size(200, 20);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(310, 41);
            label2.Name = "label2";
            label2.Text = "Port:";
            // 
            // ProxyPortBox
            // 
            ProxyPortBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyPortBox.Location = new Point(350, 38);
            ProxyPortBox.Name = "ProxyPortBox";
            ProxyPortBox.Size = new Size(60, 20);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 67);
            label3.Name = "label3";
            label3.Text = "Login:";
            // 
            // ProxyLoginBox
            // 
            ProxyLoginBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyLoginBox.Location = new Point(90, 64);
            ProxyLoginBox.Name = "ProxyLoginBox";
            ProxyLoginBox.Size = new Size(200, 20);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 93);
            label4.Name = "label4";
            label4.Text = "Password:";
            // 
            // ProxyPasswordBox
            // 
            ProxyPasswordBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyPasswordBox.Location = new Point(90, 90);
            ProxyPasswordBox.Name = "ProxyPasswordBox";
            ProxyPasswordBox.PasswordChar = '*';
            ProxyPasswordBox.Size = new Size(200, 20);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 129);
            label5.Name = "label5";
            label5.Text = "User agent:";
            // 
            // UserAgentBox
            // 
            UserAgentBox.BorderStyle = BorderStyle.FixedSingle;
            UserAgentBox.Location = new Point(90, 126);
            UserAgentBox.Name = "UserAgentBox";
            UserAgentBox.Size = new Size(384, 20);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 165);
            label6.Name = "label6";
            label6.Text = "Timeouts, seconds:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(24, 191);
            label7.Name = "label7";
            label7.Text = "Page analysis:";
            // 
            // PageAnalyseTOBox
            // 
            PageAnalyseTOBox.BorderStyle = BorderStyle.FixedSingle;
            PageAnalyseTOBox.Location = new Point(180, 189);
            PageAnalyseTOBox.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            PageAnalyseTOBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            PageAnalyseTOBox.Name = "PageAnalyseTOBox";
            PageAnalyseTOBox.Size = new Size(60, 20);
            PageAnalyseTOBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(24, 217);
            label8.Name = "label8";
            label8.Text = "Image download:";
            // 
            // ImageDownloadTOBox
            // 
            ImageDownloadTOBox.BorderStyle = BorderStyle.FixedSingle;
            ImageDownloadTOBox.Location = new Point(180, 215);
            ImageDownloadTOBox.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            ImageDownloadTOBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ImageDownloadTOBox.Name = "ImageDownloadTOBox";
            ImageDownloadTOBox.Size = new Size(60, 20);
            ImageDownloadTOBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(24, 243);
            label9.Name = "label9";
            label9.Text = "Preview download:";
            // 
            // PreviewDownloadTOBox
            // 
            PreviewDownloadTOBox.BorderStyle = BorderStyle.FixedSingle;
            PreviewDownloadTOBox.Location = new Point(180, 241);
            PreviewDownloadTOBox.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            PreviewDownloadTOBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            PreviewDownloadTOBox.Name = "PreviewDownloadTOBox";
            PreviewDownloadTOBox.Size = new Size(60, 20);
            PreviewDownloadTOBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(24, 269);
            label10.Name = "label10";
            label10.Text = "Getting file size:";
            // 
            // GettingSizeTOBox
            // 
            GettingSizeTOBox.BorderStyle = BorderStyle.FixedSingle;
            GettingSizeTOBox.Location = new Point(180, 267);
            GettingSizeTOBox.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            GettingSizeTOBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            GettingSizeTOBox.Name = "GettingSizeTOBox";
            GettingSizeTOBox.Size = new Size(60, 20);
            GettingSizeTOBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(12, 15);
            label11.Name = "label11";
            label11.Text = "Concurrent downloads:";
            // 
            // ConcurrentDownloadsBox
            // 
            ConcurrentDownloadsBox.BorderStyle = BorderStyle.FixedSingle;
            ConcurrentDownloadsBox.Location = new Point(260, 13);
            ConcurrentDownloadsBox.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            ConcurrentDownloadsBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurrentDownloadsBox.Name = "ConcurrentDownloadsBox";
            ConcurrentDownloadsBox.Size = new Size(60, 20);
            ConcurrentDownloadsBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(12, 41);
            label12.Name = "label12";
            label12.Text = "Concurrent preview downloads:";
            // 
            // ConcurrentPreviewDownloadsBox
            // 
            ConcurrentPreviewDownloadsBox.BorderStyle = BorderStyle.FixedSingle;
            ConcurrentPreviewDownloadsBox.Location = new Point(260, 39);
            ConcurrentPreviewDownloadsBox.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            ConcurrentPreviewDownloadsBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurrentPreviewDownloadsBox.Name = "ConcurrentPreviewDownloadsBox";
            ConcurrentPreviewDownloadsBox.Size = new Size(60, 20);
            ConcurrentPreviewDownloadsBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(12, 67);
            label13.Name = "label13";
            label13.Text = "Concurrent getting of file size:";
            // 
            // ConcurrentGettingSizeBox
            // 
            ConcurrentGettingSizeBox.BorderStyle = BorderStyle.FixedSingle;
            ConcurrentGettingSizeBox.Location = new Point(260, 65);
            ConcurrentGettingSizeBox.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            ConcurrentGettingSizeBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurrentGettingSizeBox.Name = "ConcurrentGettingSizeBox";
            ConcurrentGettingSizeBox.Size = new Size(60, 20);
            ConcurrentGettingSizeBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(12, 103);
            label14.Name = "label14";
            label14.Text = "Maximum retries:";
            // 
            // MaximumRetriesBox
            // 
            MaximumRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            MaximumRetriesBox.Location = new Point(260, 101);
            MaximumRetriesBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            MaximumRetriesBox.Name = "MaximumRetriesBox";
            MaximumRetriesBox.Size = new Size(60, 20);
            MaximumRetriesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(12, 129);
            label15.Name = "label15";
            label15.Text = "Pause between retries, seconds:";
            // 
            // PauseBetweenRetriesBox
            // 
            PauseBetweenRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            PauseBetweenRetriesBox.Location = new Point(260, 127);
            PauseBetweenRetriesBox.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            PauseBetweenRetriesBox.Name = "PauseBetweenRetriesBox";
            PauseBetweenRetriesBox.Size = new Size(60, 20);
            PauseBetweenRetriesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(12, 155);
            label16.Name = "label16";
            label16.Text = "Maximum retries for previews:";
            // 
            // PreviewMaximumRetriesBox
            // 
            PreviewMaximumRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            PreviewMaximumRetriesBox.Location = new Point(260, 153);
            PreviewMaximumRetriesBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            PreviewMaximumRetriesBox.Name = "PreviewMaximumRetriesBox";
            PreviewMaximumRetriesBox.Size = new Size(60, 20);
            PreviewMaximumRetriesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(12, 181);
            label17.Name = "label17";
            label17.Text = "Maximum retries for getting file size:";
            // 
            // GettingSizeMaximumRetriesBox
            // 
            GettingSizeMaximumRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            GettingSizeMaximumRetriesBox.Location = new Point(260, 179);
            GettingSizeMaximumRetriesBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            GettingSizeMaximumRetriesBox.Name = "GettingSizeMaximumRetriesBox";
            GettingSizeMaximumRetriesBox.Size = new Size(60, 20);
            GettingSizeMaximumRetriesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(12, 207);
            label18.Name = "label18";
            label18.Text = "Automatic retries of the retry dialog:";
            // 
            // MaximumGlobalRetriesBox
            // 
            MaximumGlobalRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            MaximumGlobalRetriesBox.Location = new Point(260, 205);
            MaximumGlobalRetriesBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            MaximumGlobalRetriesBox.Name = "MaximumGlobalRetriesBox";
            MaximumGlobalRetriesBox.Size = new Size(60, 20);
            MaximumGlobalRetriesBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(12, 243);
            label19.Name = "label19";
            label19.Text = "Zero padding of file numbers:";
            // 
            // ZeroPaddingBox
            // 
            ZeroPaddingBox.BorderStyle = BorderStyle.FixedSingle;
            ZeroPaddingBox.Location = new Point(260, 241);
            ZeroPaddingBox.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            ZeroPaddingBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ZeroPaddingBox.Name = "ZeroPaddingBox";
            ZeroPaddingBox.Size = new Size(60, 20);
            ZeroPaddingBox.TextAlign = HorizontalAlignment.Center;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(12, 269);
            label20.Name = "label20";
            label20.Text = "Previews per page:";
            // 
            // PreviewsPerPageBox
            // 
            PreviewsPerPageBox.BorderStyle = BorderStyle.FixedSingle;
            PreviewsPerPageBox.Location = new Point(260, 267);
            PreviewsPerPageBox.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            PreviewsPerPageBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            PreviewsPerPageBox.Name = "PreviewsPerPageBox";
            PreviewsPerPageBox.Size = new Size(60, 20);
            PreviewsPerPageBox.TextAlign = HorizontalAlignment.Center;
            // 
            // CookieList
            // 
            CookieList.BorderStyle = BorderStyle.FixedSingle;
            CookieList.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4 });
            CookieList.FullRowSelect = true;
            CookieList.GridLines = true;
            CookieList.HideSelection = false;
            CookieList.Location = new Point(6, 6);
            CookieList.Name = "CookieList";
            CookieList.Size = new Size(476, 230);
            CookieList.Sorting = SortOrder.Ascending;
            CookieList.UseCompatibleStateImageBehavior = false;
            CookieList.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Domain";
            columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Name";
            columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Value";
            columnHeader3.Width = 140;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Path";
            columnHeader4.Width = 70;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(6, 242);
            label21.Name = "label21";
            label21.Text = "Domain:";
            // 
            // CookieDomainBox
            // 
            CookieDomainBox.BorderStyle = BorderStyle.FixedSingle;
            CookieDomainBox.Location = new Point(6, 258);
            CookieDomainBox.Name = "CookieDomainBox";
            CookieDomainBox.Size = new Size(114, 20);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(126, 242);
            label22.Name = "label22";
            label22.Text = "Name:";
            // 
            // CookieNameBox
            // 
            CookieNameBox.BorderStyle = BorderStyle.FixedSingle;
            CookieNameBox.Location = new Point(126, 258);
            CookieNameBox.Name = "CookieNameBox";
            CookieNameBox.Size = new Size(114, 20);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(246, 242);
            label23.Name = "label23";
            label23.Text = "Value:";
            // 
            // CookieValueBox
            // 
            CookieValueBox.BorderStyle = BorderStyle.FixedSingle;
            CookieValueBox.Location = new Point(246, 258);
            CookieValueBox.Name = "CookieValueBox";
            CookieValueBox.Size = new Size(114, 20);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(366, 242);
            label24.Name = "label24";
            label24.Text = "Path:";
            // 
            // CookiePathBox
            // 
            CookiePathBox.BorderStyle = BorderStyle.FixedSingle;
            CookiePathBox.Location = new Point(366, 258);
            CookiePathBox.Name = "CookiePathBox";
            CookiePathBox.Size = new Size(116, 20);
            // 
            // AddCookieButton
            // 
            AddCookieButton.FlatStyle = FlatStyle.Flat;
            AddCookieButton.Image = Properties.Resources.Add;
            AddCookieButton.ImageAlign = ContentAlignment.MiddleLeft;
            AddCookieButton.Location = new Point(296, 290);
            AddCookieButton.Name = "AddCookieButton";
            AddCookieButton.Size = new Size(90, 23);
            AddCookieButton.Text = "     Add";
            AddCookieButton.Click += AddCookieButton_Click;
            // 
            // RemoveCookieButton
            // 
            RemoveCookieButton.FlatStyle = FlatStyle.Flat;
            RemoveCookieButton.Image = Properties.Resources.Delete;
            RemoveCookieButton.ImageAlign = ContentAlignment.MiddleLeft;
            RemoveCookieButton.Location = new Point(392, 290);
            RemoveCookieButton.Name = "RemoveCookieButton";
            RemoveCookieButton.Size = new Size(90, 23);
            RemoveCookieButton.Text = "     Remove";
            RemoveCookieButton.Click += RemoveCookieButton_Click;
            // 
            // RememberSizeAndPosCheckBox
            // 
            RememberSizeAndPosCheckBox.AutoSize = true;
            RememberSizeAndPosCheckBox.FlatStyle = FlatStyle.Flat;
            RememberSizeAndPosCheckBox.Location = new Point(12, 12);
            RememberSizeAndPosCheckBox.Name = "RememberSizeAndPosCheckBox";
            RememberSizeAndPosCheckBox.Text = "Remember size and position of the main window";
            // 
            // ConfirmExitCheckBox
            // 
            ConfirmExitCheckBox.AutoSize = true;
            ConfirmExitCheckBox.FlatStyle = FlatStyle.Flat;
            ConfirmExitCheckBox.Location = new Point(12, 35);
            ConfirmExitCheckBox.Name = "ConfirmExitCheckBox";
            ConfirmExitCheckBox.Text = "Confirm exit";
            // 
            // WatchClipboardCheckBox
            // 
            WatchClipboardCheckBox.AutoSize = true;
            WatchClipboardCheckBox.FlatStyle = FlatStyle.Flat;
            WatchClipboardCheckBox.Location = new Point(12, 58);
            WatchClipboardCheckBox.Name = "WatchClipboardCheckBox";
            WatchClipboardCheckBox.Text = "Watch clipboard for links";
            // 
            // StartWithWindowsCheckBox
            // 
            StartWithWindowsCheckBox.AutoSize = true;
            StartWithWindowsCheckBox.FlatStyle = FlatStyle.Flat;
            StartWithWindowsCheckBox.Location = new Point(12, 81);
            StartWithWindowsCheckBox.Name = "StartWithWindowsCheckBox";
            StartWithWindowsCheckBox.Text = "Start with Windows";
            // 
            // StartMinimizedCheckBox
            // 
            StartMinimizedCheckBox.AutoSize = true;
            StartMinimizedCheckBox.FlatStyle = FlatStyle.Flat;
            StartMinimizedCheckBox.Location = new Point(12, 104);
            StartMinimizedCheckBox.Name = "StartMinimizedCheckBox";
            StartMinimizedCheckBox.Text = "Start minimized";
            // 
            // ResumeDownloadCheckBox
            // 
            ResumeDownloadCheckBox.AutoSize = true;
            ResumeDownloadCheckBox.FlatStyle = FlatStyle.Flat;
            ResumeDownloadCheckBox.Location = new Point(12, 127);
            ResumeDownloadCheckBox.Name = "ResumeDownloadCheckBox";
            ResumeDownloadCheckBox.Text = "Resume download on start";
            // 
            // CheckForUpdateCheckBox
            // 
            CheckForUpdateCheckBox.AutoSize = true;
            CheckForUpdateCheckBox.FlatStyle = FlatStyle.Flat;
            CheckForUpdateCheckBox.Location = new Point(12, 150);
            CheckForUpdateCheckBox.Name = "CheckForUpdateCheckBox";
            CheckForUpdateCheckBox.Text = "Check for updates on start";
            // 
            // EnableSetNamesLoggingCheckBox
            // 
            EnableSetNamesLoggingCheckBox.AutoSize = true;
            EnableSetNamesLoggingCheckBox.FlatStyle = FlatStyle.Flat;
            EnableSetNamesLoggingCheckBox.Location = new Point(12, 173);
            EnableSetNamesLoggingCheckBox.Name = "EnableSetNamesLoggingCheckBox";
            EnableSetNamesLoggingCheckBox.Text = "Write the folders of new sets to the log";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(12, 209);
            label25.Name = "label25";
            label25.Text = "Plugins update link:";
            // 
            // UpdatePluginsLinkBox
            // 
            UpdatePluginsLinkBox.BorderStyle = BorderStyle.FixedSingle;
            UpdatePluginsLinkBox.Location = new Point(12, 225);
            UpdatePluginsLinkBox.Name = "UpdatePluginsLinkBox";
            UpdatePluginsLinkBox.Size = new Size(464, 20);
            // 
            // RegisterHotKeysCheckBox
            // 
            RegisterHotKeysCheckBox.AutoSize = true;
            RegisterHotKeysCheckBox.FlatStyle = FlatStyle.Flat;
            RegisterHotKeysCheckBox.Location = new Point(6, 6);
            RegisterHotKeysCheckBox.Name = "RegisterHotKeysCheckBox";
            RegisterHotKeysCheckBox.Text = "Register global hot keys (blue)";
            // 
            // HotKeysList
            // 
            HotKeysList.BorderStyle = BorderStyle.FixedSingle;
            HotKeysList.Columns.AddRange(new ColumnHeader[] { columnHeader5, columnHeader6, columnHeader7 });
            HotKeysList.FullRowSelect = true;
            HotKeysList.GridLines = true;
            HotKeysList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            HotKeysList.HideSelection = false;
            HotKeysList.Location = new Point(6, 29);
            HotKeysList.MultiSelect = false;
            HotKeysList.Name = "HotKeysList";
            HotKeysList.Size = new Size(476, 262);
            HotKeysList.UseCompatibleStateImageBehavior = false;
            HotKeysList.View = View.Details;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Action";
            columnHeader5.Width = 300;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "Hot key";
            columnHeader6.Width = 150;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "id";
            columnHeader7.Width = 0;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(6, 297);
            label26.Name = "label26";
            label26.Text = "Select a row and press Control, Shift or Alt with a letter or digit; Delete clears it.";
            // 
            // RemoveAnonymizersCheckBox
            // 
            RemoveAnonymizersCheckBox.AutoSize = true;
            RemoveAnonymizersCheckBox.FlatStyle = FlatStyle.Flat;
            RemoveAnonymizersCheckBox.Location = new Point(6, 6);
            RemoveAnonymizersCheckBox.Name = "RemoveAnonymizersCheckBox";
            RemoveAnonymizersCheckBox.Text = "Remove these anonymizers from image links (one per line):";
            RemoveAnonymizersCheckBox.CheckedChanged += RemoveAnonymizersCheckBox_CheckedChanged;
            // 
            // AnonymizersBox
            // 
            AnonymizersBox.BorderStyle = BorderStyle.FixedSingle;
            AnonymizersBox.Location = new Point(6, 29);
            AnonymizersBox.Multiline = true;
            AnonymizersBox.Name = "AnonymizersBox";
            AnonymizersBox.ScrollBars = ScrollBars.Vertical;
            AnonymizersBox.Size = new Size(476, 126);
            // 
            // UseClipboardFilterCheckBox
            // 
            UseClipboardFilterCheckBox.AutoSize = true;
            UseClipboardFilterCheckBox.FlatStyle = FlatStyle.Flat;
            UseClipboardFilterCheckBox.Location = new Point(6, 164);
            UseClipboardFilterCheckBox.Name = "UseClipboardFilterCheckBox";
            UseClipboardFilterCheckBox.Text = "Take links from the clipboard only if it contains one of (one per line):";
            UseClipboardFilterCheckBox.CheckedChanged += UseClipboardFilterCheckBox_CheckedChanged;
            // 
            // ClipboardFilterBox
            // 
            ClipboardFilterBox.BorderStyle = BorderStyle.FixedSingle;
            ClipboardFilterBox.Location = new Point(6, 187);
            ClipboardFilterBox.Multiline = true;
            ClipboardFilterBox.Name = "ClipboardFilterBox";
            ClipboardFilterBox.ScrollBars = ScrollBars.Vertical;
            ClipboardFilterBox.Size = new Size(476, 126);
            // 
            // CategoryList
            // 
            CategoryList.BorderStyle = BorderStyle.FixedSingle;
            CategoryList.Columns.AddRange(new ColumnHeader[] { columnHeader8, columnHeader9 });
            CategoryList.FullRowSelect = true;
            CategoryList.GridLines = true;
            CategoryList.HideSelection = false;
            CategoryList.Location = new Point(6, 6);
            CategoryList.Name = "CategoryList";
            CategoryList.Size = new Size(476, 230);
            CategoryList.UseCompatibleStateImageBehavior = false;
            CategoryList.View = View.Details;
            // 
            // columnHeader8
            // 
            columnHeader8.Text = "Category";
            columnHeader8.Width = 200;
            // 
            // columnHeader9
            // 
            columnHeader9.Text = "Subfolder";
            columnHeader9.Width = 250;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(6, 242);
            label27.Name = "label27";
            label27.Text = "Category:";
            // 
            // CategoryNameBox
            // 
            CategoryNameBox.BorderStyle = BorderStyle.FixedSingle;
            CategoryNameBox.Location = new Point(6, 258);
            CategoryNameBox.Name = "CategoryNameBox";
            CategoryNameBox.Size = new Size(234, 20);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(246, 242);
            label28.Name = "label28";
            label28.Text = "Subfolder:";
            // 
            // CategorySubfolderBox
            // 
            CategorySubfolderBox.BorderStyle = BorderStyle.FixedSingle;
            CategorySubfolderBox.Location = new Point(246, 258);
            CategorySubfolderBox.Name = "CategorySubfolderBox";
            CategorySubfolderBox.Size = new Size(236, 20);
            // 
            // AddCategoryButton
            // 
            AddCategoryButton.FlatStyle = FlatStyle.Flat;
            AddCategoryButton.Image = Properties.Resources.Add;
            AddCategoryButton.ImageAlign = ContentAlignment.MiddleLeft;
            AddCategoryButton.Location = new Point(296, 290);
            AddCategoryButton.Name = "AddCategoryButton";
            AddCategoryButton.Size = new Size(90, 23);
            AddCategoryButton.Text = "     Add";
            AddCategoryButton.Click += AddCategoryButton_Click;
            // 
            // RemoveCategoryButton
            // 
            RemoveCategoryButton.FlatStyle = FlatStyle.Flat;
            RemoveCategoryButton.Image = Properties.Resources.Delete;
            RemoveCategoryButton.ImageAlign = ContentAlignment.MiddleLeft;
            RemoveCategoryButton.Location = new Point(392, 290);
            RemoveCategoryButton.Name = "RemoveCategoryButton";
            RemoveCategoryButton.Size = new Size(90, 23);
            RemoveCategoryButton.Text = "     Remove";
            RemoveCategoryButton.Click += RemoveCategoryButton_Click;
            // 
            // SettingsWindow
            // 
            AcceptButton = OkButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = CancButton;
            ClientSize = new Size(520, 410);
            Controls.Add(SettingsTabControl);
            Controls.Add(OkButton);
            Controls.Add(CancButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            KeyDown += SettingsWindow_KeyDown;
            SettingsTabControl.ResumeLayout(false);
            ConnectionPage.ResumeLayout(false);
            ConnectionPage.PerformLayout();
            DownloadsPage.ResumeLayout(false);
            DownloadsPage.PerformLayout();
            CookiesPage.ResumeLayout(false);
            CookiesPage.PerformLayout();
            ProgramPage.ResumeLayout(false);
            ProgramPage.PerformLayout();
            HotKeysPage.ResumeLayout(false);
            HotKeysPage.PerformLayout();
            FiltersPage.ResumeLayout(false);
            FiltersPage.PerformLayout();
            CategoriesPage.ResumeLayout(false);
            CategoriesPage.PerformLayout();
            ResumeLayout(false);
        }

        private Button OkButton;
        private Button CancButton;
        private TabControl SettingsTabControl;
        private TabPage ConnectionPage;
        private TabPage DownloadsPage;
        private TabPage CookiesPage;
        private TabPage ProgramPage;
        private TabPage HotKeysPage;
        private TabPage FiltersPage;
        private TabPage CategoriesPage;
        public CheckBox UseProxyCheckBox;
        private Label label1;
        public TextBox ProxyHostBox;
        private Label label2;
        public TextBox ProxyPortBox;
        private Label label3;
        public TextBox ProxyLoginBox;
        private Label label4;
        public TextBox ProxyPasswordBox;
        private Label label5;
        public TextBox UserAgentBox;
        private Label label6;
        private Label label7;
        public NumericUpDown PageAnalyseTOBox;
        private Label label8;
        public NumericUpDown ImageDownloadTOBox;
        private Label label9;
        public NumericUpDown PreviewDownloadTOBox;
        private Label label10;
        public NumericUpDown GettingSizeTOBox;
        private Label label11;
        public NumericUpDown ConcurrentDownloadsBox;
        private Label label12;
        public NumericUpDown ConcurrentPreviewDownloadsBox;
        private Label label13;
        public NumericUpDown ConcurrentGettingSizeBox;
        private Label label14;
        public NumericUpDown MaximumRetriesBox;
        private Label label15;
        public NumericUpDown PauseBetweenRetriesBox;
        private Label label16;
        public NumericUpDown PreviewMaximumRetriesBox;
        private Label label17;
        public NumericUpDown GettingSizeMaximumRetriesBox;
        private Label label18;
        public NumericUpDown MaximumGlobalRetriesBox;
        private Label label19;
        public NumericUpDown ZeroPaddingBox;
        private Label label20;
        public NumericUpDown PreviewsPerPageBox;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        public ListView CookieList;
        private Label label21;
        private TextBox CookieDomainBox;
        private Label label22;
        private TextBox CookieNameBox;
        private Label label23;
        private TextBox CookieValueBox;
        private Label label24;
        private TextBox CookiePathBox;
        private Button AddCookieButton;
        private Button RemoveCookieButton;
        public CheckBox RememberSizeAndPosCheckBox;
        public CheckBox ConfirmExitCheckBox;
        public CheckBox WatchClipboardCheckBox;
        public CheckBox StartWithWindowsCheckBox;
        public CheckBox StartMinimizedCheckBox;
        public CheckBox ResumeDownloadCheckBox;
        public CheckBox CheckForUpdateCheckBox;
        public CheckBox EnableSetNamesLoggingCheckBox;
        private Label label25;
        public TextBox UpdatePluginsLinkBox;
        public CheckBox RegisterHotKeysCheckBox;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        public ListView HotKeysList;
        private Label label26;
        public CheckBox RemoveAnonymizersCheckBox;
        public TextBox AnonymizersBox;
        public CheckBox UseClipboardFilterCheckBox;
        public TextBox ClipboardFilterBox;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        public ListView CategoryList;
        private Label label27;
        private TextBox CategoryNameBox;
        private Label label28;
        private TextBox CategorySubfolderBox;
        private Button AddCategoryButton;
        private Button RemoveCategoryButton;
    }
}
