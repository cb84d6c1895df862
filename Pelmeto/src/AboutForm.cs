using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pelmeto.Utils;

public sealed class AboutForm : FrmStandart
{
    private LabelControl lblVersion;
    private HyperLinkEdit hlFooterLink;
    private LabelControl lblNotice;
    private LabelControl lblCopyright;
    private LabelControl lblProductName;
    private PictureBox picLogo;
    private GroupControl grpLicensee;
    private LabelControl lblDetail3;
    private LabelControl lblDetail2;
    private LabelControl lblDetail1;
    private LabelControl lblAddress;
    private LabelControl lblLicenseeName;
    private LabelControl lblLicense;
    private GroupControl grpContact;
    private LabelControl lblLinkSeparator;
    private LabelControl lblContact1;
    private HyperLinkEdit hlLink1;
    private LabelControl lblContact2;
    private LabelControl lblLinks;
    private HyperLinkEdit hlLink2;
    private LabelControl lblContact3;
    private HyperLinkEdit hlSupport;
    private LabelControl lblSupport;
    private HelpProvider helpProvider;
    /// <summary>
    /// Stays null unless assigned elsewhere, which is why Dispose checks it before disposing.
    /// </summary>
    private IContainer components = null;

    public AboutForm()
    {
        InitializeComponent();
    }

    private void AboutForm_Load(object sender, EventArgs e)
    {
        lblVersion.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        lblCopyright.Text = ((AssemblyCopyrightAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
        lblProductName.Text = Application.ProductName;

        string sql = ResourceStrings.ResolveString(-1954525598) + ModuleCode.Zzzqa_Fak_Ustawienia + ResourceStrings.ResolveString(-1954522927);
        // Every label below reads columns from this single settings row.
        DataRow settings = MsSqlU.ExeComToDataRow(sql);

        lblLicenseeName.Text = settings[ResourceStrings.ResolveString(-1954523075)].ToString();
        // The third column gets its separator prefix only when it is non-empty. The middle
        // separator is added only when at least one of the first three columns has text.
        lblAddress.Text = string.Concat(
            settings[ResourceStrings.ResolveString(-1954523140)].ToString(),
            ResourceStrings.ResolveString(-1954526145),
            settings[ResourceStrings.ResolveString(-1954523017)],
            settings[ResourceStrings.ResolveString(-1954523185)].ToString() == string.Empty
                ? string.Empty
                : ResourceStrings.ResolveString(-1954518472) + settings[ResourceStrings.ResolveString(-1954523185)],
            settings[ResourceStrings.ResolveString(-1954523140)].ToString() + settings[ResourceStrings.ResolveString(-1954523017)].ToString() + settings[ResourceStrings.ResolveString(-1954523185)].ToString() == string.Empty
                ? string.Empty
                : ResourceStrings.ResolveString(-1954525659),
            settings[ResourceStrings.ResolveString(-1954523056)],
            ResourceStrings.ResolveString(-1954526145),
            settings[ResourceStrings.ResolveString(-1954523107)]);

        // Each optional detail is appended to the label's designer caption; an empty value hides
        // the label instead.
        string detail2 = settings[ResourceStrings.ResolveString(-1954523153)].ToString();
        if (detail2.Length > 0)
            lblDetail2.Text += detail2;
        else
            lblDetail2.Visible = false;

        string detail3 = settings[ResourceStrings.ResolveString(-1954523071)].ToString();
        if (detail3.Length > 0)
            lblDetail3.Text += detail3;
        else
            lblDetail3.Visible = false;

        string detail1 = settings[ResourceStrings.ResolveString(-1954523124)].ToString();
        if (detail1.Length > 0)
            lblDetail1.Text += detail1;
        else
            lblDetail1.Visible = false;

        // Every exception raised by the license check lands in the catch below, which closes the
        // application.
        try
        {
            int licenseNumber = -1;
            // The stored license number is decoded and must parse as an int; otherwise the check
            // fails.
            if (!int.TryParse(SzyfrHaslaU.OdKoduj(settings[ResourceStrings.ResolveString(-1954523461)].ToString()), out licenseNumber))
                throw new Exception(SzyfrHaslaU.OdKoduj(ResourceStrings.ResolveString(-1954518844)));

            lblLicense.Text += licenseNumber.ToString(ResourceStrings.ResolveString(-1954526124));
            string licenseKey = settings[ResourceStrings.ResolveString(-1954522961)].ToString();

            if (licenseKey.Length > 0)
            {
                // A non-empty key must have exactly the length MatmaU.Potega2(5) returns before
                // any decoding.
                if (licenseKey.Length != MatmaU.Potega2(5))
                    throw new Exception(SzyfrHaslaU.OdKoduj(ResourceStrings.ResolveString(-1954518528)));

                // Only the characters at index 2 through 13 are used.
                licenseKey = licenseKey.Substring(2, 12);
                byte[] keyBytes = MatmaU.StrToByte(licenseKey, SzyfrHaslaU.OdKoduj(ResourceStrings.ResolveString(-1954522946)));
                keyBytes = MatmaU.ConvertFrom4To8(keyBytes);
                // TestSum is given the bytes after ConvertFrom4To8 and must accept them.
                if (!MatmaU.TestSum(keyBytes))
                    throw new Exception(SzyfrHaslaU.OdKoduj(ResourceStrings.ResolveString(-1954518528)));

                // Bytes 5, 3 and 4 form a 24-bit number, high to low: bytes 5=1, 3=2, 4=3 give
                // 65536+512+3 = 66051.
                int keyNumber = keyBytes[5] * 65536 + keyBytes[3] * 256 + keyBytes[4];
                if (licenseNumber != keyNumber)
                    throw new Exception(ResourceStrings.ResolveString(-1954518567));
            }
            else
            {
                // With no key stored, the trial path runs.
                try
                {
                    sql = ResourceStrings.ResolveString(-1954523925) + SzyfrHaslaU.ZaKoduj(Assembly.GetEntryAssembly().GetName().Name) + ResourceStrings.ResolveString(-1954526661);
                    DataTable trialTable = MsSqlU.ExeComToDataTable(sql);
                    sql = ResourceStrings.ResolveString(-1954523979);
                    object serverValue = MsSqlU.ExeComToObject(sql);

                    // No trial row fails the check.
                    if (trialTable.Rows.Count <= 0)
                        throw new Exception();

                    // The server value is spliced into the regex pattern. If nothing matches,
                    // matches[0] throws and the outer catch below reports it.
                    MatchCollection matches = Regex.Matches(
                        SzyfrHaslaU.OdKoduj(trialTable.Rows[0][ResourceStrings.ResolveString(-1954524006)].ToString()),
                        ResourceStrings.ResolveString(-1954524054) + serverValue + ResourceStrings.ResolveString(-1954524039));
                    // Both dates are formatted with the same pattern and parsed to int, so the
                    // expiry test is an integer comparison.
                    int today = int.Parse(DateTime.Today.ToString(ResourceStrings.ResolveString(-1954524123)));
                    DateTime expiryDate = CzasU.StrToData(matches[0].Groups[ResourceStrings.ResolveString(-1954524080)].Value);

                    if (today > int.Parse(expiryDate.ToString(ResourceStrings.ResolveString(-1954524123))))
                    {
                        // Once the trial has expired, a command is built from the encoded server
                        // value and the row's column, run, and then the check fails.
                        sql = ResourceStrings.ResolveString(-1954524118)
                            + SzyfrHaslaU.ZaKoduj(serverValue + ResourceStrings.ResolveString(-1954524131))
                            + ResourceStrings.ResolveString(-1954524185)
                            + trialTable.Rows[0][ResourceStrings.ResolveString(-1954524161)];
                        MsSqlU.ExeCom(sql);
                        throw new Exception();
                    }

                    // A trial still in date shows its expiry date after the license number.
                    lblLicense.Text = lblLicense.Text + ResourceStrings.ResolveString(-1954518634) + expiryDate.ToString(ResourceStrings.ResolveString(-1954523408));
                }
                catch
                {
                    // Whatever failed inside the trial path, the user sees this single message.
                    throw new Exception(SzyfrHaslaU.OdKoduj(ResourceStrings.ResolveString(-1954518673)));
                }
            }
        }
        catch (Exception ex)
        {
            // Environment.Exit ends the process from inside Load, so the form is never shown after
            // a failed check.
            XtraMessageBox.Show(ex.Message, ResourceStrings.ResolveString(-1954518899), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Environment.Exit(0);
        }
    }

    /// <summary>
    /// Opens a fixed target through Process.Start; a failure is reported in a message, not thrown.
    /// </summary>
    private void hlFooterLink_OpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            Process.Start(ResourceStrings.ResolveString(-1954518953));
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    private void hlSupport_OpenLink(object sender, OpenLinkEventArgs e)
    {
        try
        {
            Process.Start(ResourceStrings.ResolveString(-1954518999));
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Each BeginInit/SuspendLayout is paired with an EndInit/ResumeLayout at the
    /// end. Each SetChildIndex(…, 0) moves its control to the front, so the last one called,
    /// grpContact, ends frontmost.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
        lblVersion = new LabelControl();
        hlFooterLink = new HyperLinkEdit();
        lblNotice = new LabelControl();
        lblCopyright = new LabelControl();
        lblProductName = new LabelControl();
        picLogo = new PictureBox();
        grpLicensee = new GroupControl();
        lblDetail3 = new LabelControl();
        lblDetail2 = new LabelControl();
        lblDetail1 = new LabelControl();
        lblAddress = new LabelControl();
        lblLicenseeName = new LabelControl();
        lblLicense = new LabelControl();
        grpContact = new GroupControl();
        hlSupport = new HyperLinkEdit();
        lblSupport = new LabelControl();
        lblLinkSeparator = new LabelControl();
        lblContact1 = new LabelControl();
        hlLink1 = new HyperLinkEdit();
        lblContact2 = new LabelControl();
        lblLinks = new LabelControl();
        hlLink2 = new HyperLinkEdit();
        lblContact3 = new LabelControl();
        helpProvider = new HelpProvider();
        ((ISupportInitialize)hlFooterLink.Properties).BeginInit();
        ((ISupportInitialize)picLogo).BeginInit();
        ((ISupportInitialize)grpLicensee).BeginInit();
        grpLicensee.SuspendLayout();
        ((ISupportInitialize)grpContact).BeginInit();
        grpContact.SuspendLayout();
        ((ISupportInitialize)hlSupport.Properties).BeginInit();
        ((ISupportInitialize)hlLink1.Properties).BeginInit();
        ((ISupportInitialize)hlLink2.Properties).BeginInit();
        SuspendLayout();
        //
        // btnOk
        //
        btnOk.Location = new Point(398, 471);
        //
        // btnCancel
        //
        btnCancel.Location = new Point(315, 471);
        btnCancel.Visible = false;
        //
        // lblVersion
        //
        lblVersion.Location = new Point(223, 50);
        lblVersion.Name = ResourceStrings.ResolveString(-1954519025);
        lblVersion.Size = new Size(90, 13);
        lblVersion.TabIndex = 718;
        lblVersion.Text = ResourceStrings.ResolveString(-1954519010);
        //
        // hlFooterLink
        //
        hlFooterLink.EditValue = ResourceStrings.ResolveString(-1954519050);
        hlFooterLink.Location = new Point(14, 384);
        hlFooterLink.Name = ResourceStrings.ResolveString(-1954519089);
        hlFooterLink.Properties.Appearance.BackColor = Color.Transparent;
        hlFooterLink.Properties.Appearance.Options.UseBackColor = true;
        hlFooterLink.Properties.BorderStyle = BorderStyles.NoBorder;
        hlFooterLink.Size = new Size(92, 18);
        hlFooterLink.TabIndex = 717;
        hlFooterLink.OpenLink += new OpenLinkEventHandler(hlFooterLink_OpenLink);
        //
        // lblNotice
        //
        lblNotice.AllowDrop = true;
        lblNotice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblNotice.AutoSizeMode = LabelAutoSizeMode.None;
        lblNotice.Location = new Point(16, 400);
        lblNotice.Name = ResourceStrings.ResolveString(-1954517339);
        lblNotice.Size = new Size(445, 46);
        lblNotice.TabIndex = 716;
        lblNotice.Text = resources.GetString(ResourceStrings.ResolveString(-1954519073));
        //
        // lblCopyright
        //
        lblCopyright.Location = new Point(16, 446);
        lblCopyright.Name = ResourceStrings.ResolveString(-1954519127);
        lblCopyright.Size = new Size(47, 13);
        lblCopyright.TabIndex = 715;
        lblCopyright.Text = ResourceStrings.ResolveString(-1954519110);
        //
        // lblProductName
        //
        lblProductName.Appearance.Font = new Font(ResourceStrings.ResolveString(-1954519158), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        lblProductName.Location = new Point(223, 31);
        lblProductName.Name = ResourceStrings.ResolveString(-1954519143);
        lblProductName.Size = new Size(183, 13);
        lblProductName.TabIndex = 714;
        lblProductName.Text = ResourceStrings.ResolveString(-1954519178);
        //
        // picLogo
        //
        picLogo.Image = (Image)resources.GetObject(ResourceStrings.ResolveString(-1954519204));
        picLogo.Location = new Point(12, 12);
        picLogo.Name = ResourceStrings.ResolveString(-1954519244);
        picLogo.Size = new Size(202, 67);
        picLogo.TabIndex = 713;
        picLogo.TabStop = false;
        //
        // grpLicensee
        //
        grpLicensee.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        grpLicensee.Controls.Add(lblDetail3);
        grpLicensee.Controls.Add(lblDetail2);
        grpLicensee.Controls.Add(lblDetail1);
        grpLicensee.Controls.Add(lblAddress);
        grpLicensee.Controls.Add(lblLicenseeName);
        grpLicensee.Controls.Add(lblLicense);
        grpLicensee.Location = new Point(14, 238);
        grpLicensee.Name = ResourceStrings.ResolveString(-1954519290);
        grpLicensee.Size = new Size(462, 140);
        grpLicensee.TabIndex = 722;
        grpLicensee.Text = ResourceStrings.ResolveString(-1954519274);
        //
        // lblDetail3
        //
        lblDetail3.Location = new Point(6, 101);
        lblDetail3.Name = ResourceStrings.ResolveString(-1954519307);
        lblDetail3.Size = new Size(35, 13);
        lblDetail3.TabIndex = 713;
        lblDetail3.Text = ResourceStrings.ResolveString(-1954519302);
        //
        // lblDetail2
        //
        lblDetail2.Location = new Point(6, 82);
        lblDetail2.Name = ResourceStrings.ResolveString(-1954519349);
        lblDetail2.Size = new Size(25, 13);
        lblDetail2.TabIndex = 712;
        lblDetail2.Text = ResourceStrings.ResolveString(-1954519330);
        //
        // lblDetail1
        //
        lblDetail1.Location = new Point(6, 63);
        lblDetail1.Name = ResourceStrings.ResolveString(-1954519379);
        lblDetail1.Size = new Size(24, 13);
        lblDetail1.TabIndex = 711;
        lblDetail1.Text = ResourceStrings.ResolveString(-1954519376);
        //
        // lblAddress
        //
        lblAddress.Location = new Point(6, 44);
        lblAddress.Name = ResourceStrings.ResolveString(-1954519420);
        lblAddress.Size = new Size(28, 13);
        lblAddress.TabIndex = 710;
        lblAddress.Text = ResourceStrings.ResolveString(-1954519394);
        //
        // lblLicenseeName
        //
        lblLicenseeName.Location = new Point(6, 25);
        lblLicenseeName.Name = ResourceStrings.ResolveString(-1954519454);
        lblLicenseeName.Size = new Size(32, 13);
        lblLicenseeName.TabIndex = 709;
        lblLicenseeName.Text = ResourceStrings.ResolveString(-1954526311);
        //
        // lblLicense
        //
        lblLicense.Location = new Point(6, 120);
        lblLicense.Name = ResourceStrings.ResolveString(-1954519437);
        lblLicense.Size = new Size(52, 13);
        lblLicense.TabIndex = 702;
        lblLicense.Text = ResourceStrings.ResolveString(-1954519488);
        //
        // grpContact
        //
        grpContact.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        grpContact.Controls.Add(hlSupport);
        grpContact.Controls.Add(lblSupport);
        grpContact.Controls.Add(lblLinkSeparator);
        grpContact.Controls.Add(lblContact1);
        grpContact.Controls.Add(hlLink1);
        grpContact.Controls.Add(lblContact2);
        grpContact.Controls.Add(lblLinks);
        grpContact.Controls.Add(hlLink2);
        grpContact.Controls.Add(lblContact3);
        grpContact.Location = new Point(14, 85);
        grpContact.Name = ResourceStrings.ResolveString(-1954519460);
        grpContact.Size = new Size(462, 147);
        grpContact.TabIndex = 723;
        grpContact.Text = ResourceStrings.ResolveString(-1954519508);
        //
        // hlSupport
        //
        hlSupport.EditValue = ResourceStrings.ResolveString(-1954519489);
        hlSupport.Location = new Point(151, 118);
        hlSupport.Name = ResourceStrings.ResolveString(-1954519532);
        hlSupport.Properties.Appearance.BackColor = Color.Transparent;
        hlSupport.Properties.Appearance.Options.UseBackColor = true;
        hlSupport.Properties.BorderStyle = BorderStyles.NoBorder;
        hlSupport.Size = new Size(94, 18);
        hlSupport.TabIndex = 718;
        hlSupport.OpenLink += new OpenLinkEventHandler(hlSupport_OpenLink);
        //
        // lblSupport
        //
        lblSupport.Location = new Point(6, 120);
        lblSupport.Name = ResourceStrings.ResolveString(-1954518004);
        lblSupport.Size = new Size(142, 13);
        lblSupport.TabIndex = 717;
        lblSupport.Text = ResourceStrings.ResolveString(-1954519581);
        //
        // lblLinkSeparator
        //
        lblLinkSeparator.Location = new Point(124, 82);
        lblLinkSeparator.Name = ResourceStrings.ResolveString(-1954525741);
        lblLinkSeparator.Size = new Size(4, 13);
        lblLinkSeparator.TabIndex = 712;
        lblLinkSeparator.Text = ResourceStrings.ResolveString(-1954519648);
        //
        // lblContact1
        //
        lblContact1.Location = new Point(6, 25);
        lblContact1.Name = ResourceStrings.ResolveString(-1954519640);
        lblContact1.Size = new Size(125, 13);
        lblContact1.TabIndex = 708;
        lblContact1.Text = ResourceStrings.ResolveString(-1954519624);
        //
        // hlLink1
        //
        hlLink1.EditValue = ResourceStrings.ResolveString(-1954519656);
        hlLink1.Location = new Point(40, 80);
        hlLink1.Name = ResourceStrings.ResolveString(-1954519695);
        hlLink1.Properties.Appearance.BackColor = Color.Transparent;
        hlLink1.Properties.Appearance.Options.UseBackColor = true;
        hlLink1.Properties.BorderStyle = BorderStyles.NoBorder;
        hlLink1.Size = new Size(88, 18);
        hlLink1.TabIndex = 711;
        //
        // lblContact2
        //
        lblContact2.Location = new Point(6, 44);
        lblContact2.Name = ResourceStrings.ResolveString(-1954519744);
        lblContact2.Size = new Size(173, 13);
        lblContact2.TabIndex = 3;
        lblContact2.Text = ResourceStrings.ResolveString(-1954519728);
        //
        // lblLinks
        //
        lblLinks.Location = new Point(6, 82);
        lblLinks.Name = ResourceStrings.ResolveString(-1954519835);
        lblLinks.Size = new Size(32, 13);
        lblLinks.TabIndex = 710;
        lblLinks.Text = ResourceStrings.ResolveString(-1954517313);
        //
        // hlLink2
        //
        hlLink2.EditValue = ResourceStrings.ResolveString(-1954518894);
        hlLink2.Location = new Point(132, 80);
        hlLink2.Name = ResourceStrings.ResolveString(-1954519819);
        hlLink2.Properties.Appearance.BackColor = Color.Transparent;
        hlLink2.Properties.Appearance.Options.UseBackColor = true;
        hlLink2.Properties.BorderStyle = BorderStyles.NoBorder;
        hlLink2.Size = new Size(118, 18);
        hlLink2.TabIndex = 5;
        //
        // lblContact3
        //
        lblContact3.Location = new Point(6, 63);
        lblContact3.Name = ResourceStrings.ResolveString(-1954519868);
        lblContact3.Size = new Size(214, 13);
        lblContact3.TabIndex = 709;
        lblContact3.Text = ResourceStrings.ResolveString(-1954519862);
        //
        // helpProvider
        //
        helpProvider.HelpNamespace = ResourceStrings.ResolveString(-1954518301);
        //
        // AboutForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(486, 507);
        Controls.Add(grpContact);
        Controls.Add(grpLicensee);
        Controls.Add(lblVersion);
        Controls.Add(hlFooterLink);
        Controls.Add(lblNotice);
        Controls.Add(lblCopyright);
        Controls.Add(lblProductName);
        Controls.Add(picLogo);
        helpProvider.SetHelpKeyword(this, ResourceStrings.ResolveString(-1954519931));
        helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        Name = ResourceStrings.ResolveString(-1954519917);
        helpProvider.SetShowHelp(this, true);
        Text = ResourceStrings.ResolveString(-1954519953);
        Load += new EventHandler(AboutForm_Load);
        Controls.SetChildIndex(btnOk, 0);
        Controls.SetChildIndex(btnCancel, 0);
        Controls.SetChildIndex(picLogo, 0);
        Controls.SetChildIndex(lblProductName, 0);
        Controls.SetChildIndex(lblCopyright, 0);
        Controls.SetChildIndex(lblNotice, 0);
        Controls.SetChildIndex(hlFooterLink, 0);
        Controls.SetChildIndex(lblVersion, 0);
        Controls.SetChildIndex(grpLicensee, 0);
        Controls.SetChildIndex(grpContact, 0);
        ((ISupportInitialize)hlFooterLink.Properties).EndInit();
        ((ISupportInitialize)picLogo).EndInit();
        ((ISupportInitialize)grpLicensee).EndInit();
        grpLicensee.ResumeLayout(false);
        grpLicensee.PerformLayout();
        ((ISupportInitialize)grpContact).EndInit();
        grpContact.ResumeLayout(false);
        grpContact.PerformLayout();
        ((ISupportInitialize)hlSupport.Properties).EndInit();
        ((ISupportInitialize)hlLink1.Properties).EndInit();
        ((ISupportInitialize)hlLink2.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
