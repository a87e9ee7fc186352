/*
 * Defines the main Windows Forms window. When it is constructed, field initializers create the
 * helper objects, the constructor starts a background thread that runs
 * SplashScreen.ShowSplashScreen, and then InitializeComponent builds the controls on the calling
 * thread while the splash runs alongside. Most of the class is control fields: menu items, tab
 * pages, group boxes, labels and buttons. Many of the labels are public so code outside the form
 * can write status text into them. A P/Invoke declaration of kernel32 GetVersionEx with a matching
 * OSVERSIONINFO struct gives access to Windows version data. Three small helpers copy the
 * connection labels into a MySettings object, append text to a label and read a control's Text;
 * the first reads control fields, so it needs InitializeComponent to have run.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Sjekk_programvare
{
    public partial class Systemsjekk : Form
    {
        #region var og programstart

        /// <summary>
        /// Each helper object here is created by a field initializer, once per form, in declaration
        /// order and before the constructor body runs. An exception thrown in any of their
        /// constructors therefore aborts creation of the whole form before the splash thread
        /// starts.
        /// </summary>
        DatabaseQueries
            BstConnection = new DatabaseQueries();

        smartsenter
            Smartsenter = new smartsenter();

        SqlServerUtility
            sqlServerUtility = new SqlServerUtility();

        systeminstillinger
            Systeminstillinger = new systeminstillinger();

        filbehandling
            Filbehandling = new filbehandling();

        /// <summary>
        /// None of these three strings has an initializer, so each is null until something assigns
        /// it. Any code that combines them into a path must assign them first, or it will work with
        /// null.
        /// </summary>
        string
            filmappe_faktura_virtualstore,
            filmappe_faktura_roaming,
            filmappe_faktura_programfiler;

        /// <summary>
        /// This instance is created on the thread that constructs the form. A WinForms form belongs
        /// to the thread that creates it, so any use of this object has to happen on that same
        /// thread, not on splashthread.
        /// </summary>
        SplashScreenForm
            SplashForm = new SplashScreenForm();
        /// <summary>
        /// The Thread object is built during field initialization but not started until the
        /// constructor runs. A Thread can be started only once; a second Start on the same object
        /// throws ThreadStateException, so each new Systemsjekk gets its own splash thread.
        /// </summary>
        Thread
            splashthread = new Thread(new ThreadStart(
            SplashScreen.ShowSplashScreen));

        /// <summary>
        /// This starts as null and is not assigned by the constructor shown here; anything that
        /// disposes through it must allow for null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The order of steps matters. Hide, the background flag and Start all come before
        /// InitializeComponent, so the splash thread is already running while the controls are
        /// being built. Until InitializeComponent returns, every control field is still null.
        /// </summary>
        public Systemsjekk()
        {
            // Hide sets Visible to false. It runs before any control exists, so it changes only
            // the form's own visibility state.
            this.Hide();
            // This is set before Start so the thread is a background thread from its first
            // instruction. Background threads do not keep the process alive: once the foreground
            // threads end, the runtime stops a splash that is still running, and application exit
            // is not blocked.
            splashthread.IsBackground = true;
            // Start returns at once, and ShowSplashScreen then runs concurrently with the rest of
            // this constructor. Code on that thread must not touch this form's controls, because
            // they are created on the constructing thread.
            splashthread.Start();
            // InitializeComponent assigns the control fields declared below. It must come last
            // here because ReadSettingsFromControls and anything else that reads lbl_* Text would
            // throw NullReferenceException before it has run.
            InitializeComponent();
        }
      
        #endregion

        #region Kontroller

        /// <summary>
        /// None of the control fields from here on has an initializer, so each holds null until
        /// InitializeComponent assigns it. All of them belong to the thread that constructed the
        /// form, and reading or writing them from another thread breaks the WinForms
        /// thread-affinity rule.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private MenuStrip Meny;
        private ToolStripMenuItem toolStripMenuItem1;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem åpneInifilVirtualstoreToolStripMenuItem;
        private ToolStripMenuItem åpneLoggfilToolStripMenuItem;
        private ToolStripMenuItem kobleFraDatafilToolStripMenuItem;
        private ToolStripMenuItem kobleTilDatafilToolStripMenuItem;
        private ToolStripMenuItem calvidorFakturaToolStripMenuItem;
        private ToolStripMenuItem qualeriaProsjektToolStripMenuItem;
        private ToolStripMenuItem smartSerienToolStripMenuItem;
        private ToolStripMenuItem personalforholdSluttetToolStripMenuItem;
        private ToolStripMenuItem åpneLoggfilToolStripMenuItem1;
        private ToolStripMenuItem åpneLoggfilInstallasjonToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem toolStrip_apnesikkerhetskopiprogramBST;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem endreSkjerminnstillingerToolStripMenuItem;
        private ToolStripMenuItem personalforholdGlemtPassordToolStripMenuItem;
        private ToolStripMenuItem lagSikkerhetskopiToolStripMenuItem;
        private ToolStripMenuItem takstnøkkelenToolStripMenuItem;
        private ToolStripMenuItem åpneDatabaseadministratorToolStripMenuItem;
        private ToolStripMenuItem slettLogoerOgOrgkartToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem sQLServerToolStripMenuItem;
        private ToolStripMenuItem lastNedV200832BitToolStripMenuItem;
        private ToolStripMenuItem lastNedV2008R232BitToolStripMenuItem;
        private ToolStripMenuItem lastNedV2005ToolStripMenuItem;
        private ToolStripMenuItem åpneLoggfilSmartsenterToolStripMenuItem;
        private ToolStripMenuItem singleUserModeToolStripMenuItem;
        private ToolStripMenuItem nedlastingssideToolStripMenuItem;
        private ToolStripMenuItem endreBrannmurInstillingerToolStripMenuItem;
        private ToolStripMenuItem endreDatoformatToolStripMenuItem;
        private ToolStripMenuItem endreMaskinnavnToolStripMenuItem;
        private ToolStripMenuItem eksporterKunderTilCsvToolStripMenuItem;
        private ToolStripMenuItem eksporterVareregisterTilCsvToolStripMenuItem;
        private ToolStripMenuItem eksportereKunderTilCSVToolStripMenuItem;
        private ToolStripMenuItem diverseToolStripMenuItem;
        private ToolStripMenuItem fjernLisensPåDimensjonering12ToolStripMenuItem;
        private ToolStripMenuItem leggInnSilverlightPåNyttToolStripMenuItem;
        private ToolStripMenuItem åpneAdministratorprogramToolStripMenuItem;
        private ToolStripMenuItem kopierDatafilTilRoamingmappeToolStripMenuItem;
        private ToolStripMenuItem feilmeldingToolStripMenuItem;
        private ToolStripMenuItem lastNedCitrixRecieverPcToolStripMenuItem;
        private ToolStripMenuItem lastNedCitrixRecieverMacToolStripMenuItem;
        private ToolStripMenuItem registrereNs3420DllToolStripMenuItem;
        private ToolStripMenuItem remoteConnectionsToolStripMenuItem;
        private ToolStripMenuItem åpneInstallsjonsmappeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem åpneInstallasjonsmappeToolStripMenuItem;
        private ToolStripMenuItem startPowershellForXpToolStripMenuItem;
        private ToolStripMenuItem lastNedMicrosoftUninstallCleanupToolStripMenuItem;
        private ToolStripMenuItem lastNedFramework4ToolStripMenuItem;
        private ToolStripMenuItem lastNedCitrixOnlinePluginToolStripMenuItem;
        private ToolStripMenuItem verktøyToolStripMenuItem;
        private ToolStripMenuItem feilmeldingerToolStripMenuItem;
        private ToolStripMenuItem avinstallereProgramToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem fiksProsjektdatofeilToolStripMenuItem1;
        private ToolStripMenuItem performanceCounterRegistryToolStripMenuItem;
        private ToolStripMenuItem åpneLoggfilSmartBackupToolStripMenuItem;
        private ToolStripMenuItem kobleIfraDatafilerToolStripMenuItem;
        private ToolStripMenuItem slåAvPopupBlokkeringIEToolStripMenuItem;
        private ToolStripMenuItem slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem;
        private ToolStripMenuItem fjernLisensPåUKModulToolStripMenuItem;
        private ToolStripMenuItem feilmeldingerToolStripMenuItem1;
        private ToolStripMenuItem reparerDatafilToolStripMenuItem;
        private ToolStripMenuItem reparerDatafilToolStripMenuItem1;
        private ToolStripMenuItem åpneWindowsEventLoggToolStripMenuItem;
        private ToolStripMenuItem åpneToolStripMenuItem;
        private ToolStripMenuItem lagreSomVedPdfutskriftToolStripMenuItem;
        private ToolStripMenuItem lastNedAdobeReaderToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem registrereDLLfilToolStripMenuItem;
        private ToolStripMenuItem ryddOppToolStripMenuItem;
        private ToolStripMenuItem installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem;
        private ToolStripMenuItem lastNed7zipToolStripMenuItem;
        private ToolStripMenuItem gåTilHoltesSinNedlastingssideToolStripMenuItem;
        private ToolStripMenuItem gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem;
        private ToolStripMenuItem lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem;
        private ToolStripMenuItem innholdIRutinerPåKSErBorteToolStripMenuItem;
        private ToolStripMenuItem lastNedManagementStudioExpressV2008R232BitToolStripMenuItem;
        private ToolStripMenuItem oppretttempMappeToolStripMenuItem;
        private ToolStripMenuItem endreDataToolStripMenuItem;
        private ToolStripMenuItem giDatamappeNyttNavnToolStripMenuItem;
        private ToolStripMenuItem settDataområdeTil127001IInifilerToolStripMenuItem;
        private ToolStripMenuItem settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem;
        private ToolStripMenuItem bestemSelvDataområdeIInifilerToolStripMenuItem;
        private ToolStripMenuItem loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem;
        private ToolStripMenuItem lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem;
        private ToolStripMenuItem lagSnarveiTilQualeriaOnlineToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem;
        private ToolStripMenuItem klarerIkkeÅÅpneKalkulasjonToolStripMenuItem;
        private ToolStripMenuItem leggTilIRegisterToolStripMenuItem;
        private ToolStripMenuItem avregistrereDLLfilToolStripMenuItem;
        private ToolStripMenuItem filoverføringToolStripMenuItem;
        private ToolStripMenuItem klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem;
        private FolderBrowserDialog folderBrowserDialog2;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem lagSikkerhetskopiAvValgtMappeToolStripMenuItem;
        private ToolStripMenuItem fjernRegisterinnstillingerToolStripMenuItem;
        private ToolStripMenuItem dLLToolStripMenuItem;
        private ToolStripMenuItem giDatafilerNyttNavnToolStripMenuItem;
        private TabPage takstnokkelen;
        private Button mappe_takstnokkeldata;
        private TabPage nettbasert;
        private Button sikkert_omrade_fagtorget;
        private TabPage smart;
        private TabPage Calvidor_Faktura;
        private StatusStrip statusfelt;
        private Button mappe_sannsynlig;
        private Label lbl_sannsynlig;
        private Label label38;
        private StatusStrip miniToolStrip;
        private TabPage Calvidor_Total;
        private Button datamappe_bst;
        /// <summary>
        /// Unlike most controls here, this label is public, so code outside the form can read or
        /// set its Text directly. The same applies to every other field below that is declared
        /// public Label.
        /// </summary>
        public Label lbl_bst_skrivebeskyttet;
        private Label label80;
        private Button btn_tcp1433;
        private Label lbl_port1433;
        private TabPage Systeminfo;
        private Label lbl_kundenr;
        private Label label60;
        private Panel panel4;
        private Label label82;
        private Label label39;
        private Label label16;
        private Label label115;
        private Label label86;
        private TabControl tabControl1;
        private ToolStripMenuItem lastNedPCDecrapifierToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem fjernIdTilEkontrakterToolStripMenuItem;
        private ToolStripMenuItem fjernstyringToolStripMenuItem;
        private ToolStripMenuItem logmeinToolStripMenuItem;
        private ToolStripMenuItem iSLLightToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem7;
        private GroupBox groupBox1;
        public Label lbl_datafil_faktura_programfiler;
        private Button mappe_programfiler;
        private Label lbl_faktura_programfiler_størrelse;
        private Label label43;
        private Label lbl_faktura_programfiler;
        private Label label36;
        private GroupBox groupBox3;
        public Label lbl_datafil_faktura_virtualstore;
        private Button mappe_virtualstore;
        private Label lbl_faktura_virtualstore2;
        private Label lbl_faktura_virtualstore_størrelse;
        private Label lbl_datafil_faktura_virtualstore2;
        private Label lbl_faktura_virtualstore;
        private GroupBox groupBox2;
        private Label label101;
        public Label firmanavn_faktura;
        private Label label114;
        public Label lisens_faktura;
        public Label lbl_datafil_faktura_roaming;
        private Button mappe_roaming;
        private Label lbl_faktura_roaming_størrelse;
        private Label label40;
        private Label lbl_faktura_roaming;
        private Label label41;
        private GroupBox groupBox5;
        private Label label3;
        private Label lbl_nettleser;
        private Label label117;
        public Label lbl_IE_popup;
        private Label label116;
        public Label lbl_google_popup;
        private Label label52;
        public Label lbl_google;
        private GroupBox groupBox4;
        private Label lbl_ica_leser;
        private Label label96;
        public Label lbl_citrix_plugin;
        private Label label99;
        private Label lbl_citrix_installasjonsdato;
        private Label label78;
        private Label lbl_citrix_versjon;
        private Label label76;
        private Label lbl_citrix;
        private Label label9;
        private GroupBox groupBox6;
        private Label label94;
        private Label lbl_pdfleser;
        private Label label2;
        private Label label1;
        private Label lbl_silverlight;
        private Label lbl_adobe;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        public Label lbl_smartsenter_install_mappe;
        private Label label58;
        private Label label77;
        public Label txt_antall_smart_prosjekter;
        private Label label83;
        public Label txt_smart_siste_prosjekt;
        private Label datafil_smart_storrelse;
        private Label label79;
        public Label datafil_smart_sist_redigert;
        private Label label81;
        public Label datafil_smart;
        private Label label75;
        private Label label64;
        public Label lbl_smartsenter_versjon;
        private Label label107;
        public Label lbl_smart_namedpipes_enabled;
        private Label label121;
        public Label lbl_smart_tcp_enabled;
        private Label label109;
        private Label lbl_smartsenter_dynamisk_port;
        private Label label113;
        private Label label110;
        private Label label111;
        public Label Sqlserver_versjon_smartsenter;
        private Label label23;
        public Label lbl_smartsenter_sql_browser;
        private Label label108;
        public Label lbl_smartsenter_server;
        private Label label62;
        private Button datamappe_smart;
        private GroupBox groupBox9;
        public Label lbl_hbsadmin_hbs;
        private Label label71;
        public Label ifc;
        private Label label124;
        private Label label61;
        private Label label106;
        public Label lbl_smart_startet;
        public Label txt_lagre_dokumenter;
        private Label label93;
        public Label txt_apningskode;
        private Label text333;
        public Label txt_ns3420;
        private Label label66;
        private GroupBox groupBox10;
        private Label label15;
        private Label lbl_mappe_takst;
        private Label label102;
        private Label lbl_storrelse_takst;
        private Label label104;
        private Label lbl_endret_takst;
        private GroupBox groupBox11;
        private Label lbl_maskinnavn;
        private Label label65;
        private Label lbl_ledig_diskplass;
        private Label lb_ledig_minne;
        private Label label47;
        private Label label118;
        private ComboBox nettverksmaskiner;
        private Label label103;
        private Label ip;
        private Label label6;
        private GroupBox groupBox12;
        /// <summary>
        /// lb_framework is the only ListBox in the class and it is public, so other classes can add
        /// entries to its Items. Those additions must happen on the form's UI thread.
        /// </summary>
        public ListBox lb_framework;
        private Label label32;
        private Label lbl_brukernavn;
        private Label label98;
        private Label label68;
        private Label lbl_spraak;
        private Label label5;
        private Label lbl_skjerm;
        private Label txt_powershell;
        private Label label92;
        private Label label22;
        private Label lb_windows_versjon;
        private Label label56;
        private Label lbl_windows_installer_versjon;
        private Label lbl_administrator;
        private Label label51;
        private Label lbl_datoformat;
        private Label label49;
        private Label lbl_brannmur;
        private Label label45;
        private Label lbl_brukerkontokontroll;
        private Label label34;
        private GroupBox groupBox13;
        private Label label29;
        /// <summary>
        /// These three virtualstore labels parallel lbl_bst_passord, lbl_bst_brukernavn and
        /// lbl_bst_server further down. ReadSettingsFromControls reads only those latter three, so
        /// text written here never reaches MySettings through that method.
        /// </summary>
        public Label lbl_bst_passord_virtualstore;
        public Label lbl_bst_brukernavn_virtualstore;
        public Label lbl_bst_server_virtualstore;
        private Label label26;
        private Label label27;
        private Label label28;
        /// <summary>
        /// ReadSettingsFromControls copies this label's displayed Text into hoved_bst_passord,
        /// together with lbl_bst_brukernavn and lbl_bst_server. Whatever is currently shown in
        /// these labels is exactly what the settings object receives.
        /// </summary>
        public Label lbl_bst_passord;
        private Label label70;
        public Label lbl_bst_brukernavn;
        public Label lbl_bst_server;
        private Label label21;
        private Label label20;
        private Label label19;
        private GroupBox groupBox15;
        private Label label125;
        public Label guid_opprettet;
        private TextBox kontrakter_guid;
        private Label label126;
        private Label label127;
        public Label bst_uk;
        private Label label112;
        public Label pdfskriver;
        private Label label84;
        public Label lbl_bst_lisensiert;
        private Label label25;
        public Label lbl_bst_startet;
        public Label lbl_installasjonsmappe_bst;
        private Label label24;
        private Label label4;
        public Label lbl_Calvidor_total;
        private GroupBox groupBox14;
        private Label label59;
        public Label lbl_antall_dokumenter_bst;
        private Label label37;
        public Label txt_antall_bst_prosjekter;
        private Label label18;
        public Label lbl_bst_siste_prosjekt;
        private Label lbl_storrelse_bst_datafil;
        private Label label57;
        public Label txt_datafil_bst_redigert;
        private Label label33;
        private Label label73;
        public Label datafil;
        private GroupBox groupBox16;
        private GroupBox groupBox17;
        private Label label123;
        public Label lbl_bst_namedpipes_enabled;
        private Label label97;
        public Label lbl_bst_tcp_enabled;
        public Label lbl_bst_remoteaccess;
        private Label label88;
        private Label label53;
        public Label lbl_bst_server_status;
        public Label lbl_sqlbrowser;
        private Label label7;
        public Label Sqlserver_versjon_bst;
        private Label label17;
        private Label label50;
        private Label label42;
        private Label label10;
        public Label lbl_bst_singleuser;
        private Label label63;
        public Label lbl_usermode;
        private Label label54;
        public Label lbl_bst_dynamisk_port;
        private ComboBox brukere;
        private ToolStripMenuItem lastNedDependencywalkerToolStripMenuItem;
        private ToolStripMenuItem lastNedManagementStudioExpressV2012ToolStripMenuItem;
        private ToolStripMenuItem loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem;
        private ToolStripMenuItem loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem;
        private ToolStripMenuItem lastNedSQLServerV2012ToolStripMenuItem;
        private ToolStripMenuItem lastNedChromeToolStripMenuItem;
        private ToolStripMenuItem lastNedFirefoxToolStripMenuItem;
        private ToolStripMenuItem iFCSystemOutOfMemoryToolStripMenuItem;
        private ToolStripMenuItem reparereBrukereToolStripMenuItem;
        private PictureBox pictureBox1;
        private ToolStripMenuItem bareDelerAvVinduVisesToolStripMenuItem;
        private ToolStripMenuItem feilmeldingToolStripMenuItem1;
        private ToolStripMenuItem importereToolStripMenuItem;
        private ToolStripMenuItem feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem;
        private ToolStripMenuItem bstattach;
        private ToolStripMenuItem hotfixToolStripMenuItem;
        private ToolStripMenuItem testOmDetErKontaktMedPrisbaseServerToolStripMenuItem;
        public Label txt_datoformat_bst;
        private Label label8;
        private Label label11;
        public Label collation_bst;
        private Label label12;
        public Label collation_smart;
        private ToolStripMenuItem åpneSQL2012ConfigurationManagerToolStripMenuItem;
        private ToolStripMenuItem restoreDatabaseToolStripMenuItem;
        private ToolStripMenuItem backupDatabaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem;
        private ToolStripMenuItem sjekkSqlversjonPåBackupfilToolStripMenuItem;
        private ToolStripMenuItem backupDataabaseToolStripMenuItem;
        private ToolStripMenuItem restoreDatabaseToolStripMenuItem1;
        private ToolStripMenuItem kapitelOgSjekklistemalerErBorteToolStripMenuItem;
        private ToolStripMenuItem lagSystemloggToolStripMenuItem;

        #endregion

        #region System og brukerinfo

        /// <summary>
        /// This field has no initializer and stays null until assigned, so reading FileVersion or
        /// any other property from it earlier throws NullReferenceException.
        /// </summary>
        System.Diagnostics.FileVersionInfo
             myFileVersionInfo;

        /// <summary>
        /// Sequential layout makes the marshaler lay out the fields in declared order, matching the
        /// native OSVERSIONINFO layout. Reordering or inserting fields would shift every value
        /// GetVersionEx writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct OSVERSIONINFO
        {
            /// <summary>
            /// Before calling GetVersionEx, the caller must set dwOSVersionInfoSize to the struct's
            /// marshaled size, for example with Marshal.SizeOf; otherwise the call fails. With the
            /// default ANSI character set, that size is 5 × 4 bytes of ints plus 128 bytes of text,
            /// which is 148.
            /// </summary>
            public int
                dwOSVersionInfoSize,
                dwMajorVersion,
                dwMinorVersion,
                dwBuildNumber,
                dwPlatformId;

            /// <summary>
            /// ByValTStr with SizeConst 128 embeds a fixed 128-character buffer inline in the
            /// struct rather than a pointer. The marshaler converts the buffer to a managed string
            /// up to its first null character.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
        }

        /// <summary>
        /// No CharSet is given, so the default ANSI marshaling applies. Because ExactSpelling is
        /// also left false, the runtime can bind the ANSI export (GetVersionExA), which matches the
        /// 128-byte ANSI text buffer in OSVERSIONINFO. The call returns nonzero on success and zero
        /// on failure, and the ref struct is filled in place.
        /// </summary>
        [DllImport("kernel32.Dll", EntryPoint = "GetVersionEx")]

        public static extern short GetVersionEx(ref OSVERSIONINFO o);

        #endregion

        #region Tilgang til settings

        /// <summary>
        /// A new MySettings is built on every call, taking a snapshot of the three label texts at
        /// that moment. Later changes to the labels do not reach an object that has already been
        /// returned. The method reads controls, so it must run on the UI thread after
        /// InitializeComponent.
        /// </summary>
        public MySettings ReadSettingsFromControls()
        {
            // The object initializer first runs MySettings' parameterless constructor and then
            // assigns only these three members. Any other members keep whatever that constructor
            // gives them.
            return new MySettings
            {
                hoved_bst_servernavn = lbl_bst_server.Text,
                hoved_bst_brukernavn = lbl_bst_brukernavn.Text,        
                hoved_bst_passord = lbl_bst_passord.Text
            };
        }

        #endregion

        #region Hjelpemetode til å legge til tekst i et label

        /// <summary>
        /// Appends rather than replaces. Calling it twice with "ja" on a label
        /// showing "Status: " gives "Status: jaja". Clear the Text first when a fresh value is
        /// wanted. A null nytekst appends nothing, because string concatenation treats null as
        /// empty. A null kontroll throws NullReferenceException.
        /// </summary>
        public void Legg_til_tekst_label(string nytekst, Label kontroll)
        {
            // The += reads the current Text, concatenates, and writes the result back, which
            // raises the label's TextChanged and redraws it. Like any control access, this must
            // run on the thread that created the label.
            kontroll.Text += nytekst;
        }

        #endregion

        #region Hjelpemetode til å hente teksten i en kontroll

        /// <summary>
        /// The parameter accepts any Control, not only a TextBox. For a Label or Button this
        /// returns the displayed caption, for example "OK" for a button labelled OK. A null
        /// argument throws NullReferenceException, and the call must run on the control's own
        /// thread.
        /// </summary>
        public string FinnVerdiFratextfelt(System.Windows.Forms.Control tekstfelt)
        {
            return tekstfelt.Text;
        }

        #endregion
    }
}
