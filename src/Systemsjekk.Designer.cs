namespace Sjekk_programvare
{
    partial class Systemsjekk
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Meny = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneInifilVirtualstoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneLoggfilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneInstallasjonsmappeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneAdministratorprogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_apnesikkerhetskopiprogramBST = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.kobleFraDatafilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kobleTilDatafilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bstattach = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleUserModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteConnectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.giDatamappeNyttNavnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leggTilIRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settDataområdeTil127001IInifilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bestemSelvDataområdeIInifilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.personalforholdSluttetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalforholdGlemtPassordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slettLogoerOgOrgkartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksportereKunderTilCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjernIdTilEkontrakterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjernLisensPåUKModulToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjernLisensPåDimensjonering12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ryddOppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagreSomVedPdfutskriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nedlastingssideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hotfixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feilmeldingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiksProsjektdatofeilToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.innholdIRutinerPåKSErBorteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feilmeldingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.calvidorFakturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierDatafilTilRoamingmappeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reparerDatafilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endreDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.eksporterKunderTilCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksporterVareregisterTilCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qualeriaProsjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartSerienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneLoggfilToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneLoggfilInstallasjonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneLoggfilSmartsenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneLoggfilSmartBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneInstallsjonsmappeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneDatabaseadministratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.kobleIfraDatafilerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.giDatafilerNyttNavnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDataabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDatabaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.reparereBrukereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrereNs3420DllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjernRegisterinnstillingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feilmeldingerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iFCSystemOutOfMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bareDelerAvVinduVisesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.takstnøkkelenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagSikkerhetskopiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reparerDatafilToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedV200832BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedV2008R232BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedV2005ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedSQLServerV2012ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performanceCounterRegistryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feilmeldingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endreSkjerminnstillingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endreBrannmurInstillingerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endreDatoformatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endreMaskinnavnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.åpneWindowsEventLoggToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.åpneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avinstallereProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oppretttempMappeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrereDLLfilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.avregistrereDLLfilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagSystemloggToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slåAvPopupBlokkeringIEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.leggInnSilverlightPåNyttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedAdobeReaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedCitrixRecieverPcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedCitrixRecieverMacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedCitrixOnlinePluginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedChromeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedFirefoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verktøyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.filoverføringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fjernstyringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logmeinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iSLLightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.startPowershellForXpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedFramework4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedPCDecrapifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNed7zipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNedDependencywalkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dLLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Systeminfo = new System.Windows.Forms.TabPage();
            this.Calvidor_Total = new System.Windows.Forms.TabPage();
            this.Calvidor_Faktura = new System.Windows.Forms.TabPage();
            this.smart = new System.Windows.Forms.TabPage();
            this.nettbasert = new System.Windows.Forms.TabPage();
            this.takstnokkelen = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.lbl_kundenr = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lb_windows_versjon = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lbl_windows_installer_versjon = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.lbl_brukernavn = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lbl_administrator = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl_brukerkontokontroll = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbl_brannmur = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.lbl_spraak = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lbl_datoformat = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_skjerm = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.txt_powershell = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lb_framework = new System.Windows.Forms.ListBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label65 = new System.Windows.Forms.Label();
            this.lbl_maskinnavn = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ip = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.lb_ledig_minne = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lbl_ledig_diskplass = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.nettverksmaskiner = new System.Windows.Forms.ComboBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_bst_server = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_bst_brukernavn = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_bst_passord = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl_bst_server_virtualstore = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_bst_brukernavn_virtualstore = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbl_bst_passord_virtualstore = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label73 = new System.Windows.Forms.Label();
            this.datafil = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lbl_storrelse_bst_datafil = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txt_datafil_bst_redigert = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_antall_bst_prosjekter = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_bst_siste_prosjekt = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lbl_antall_dokumenter_bst = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_bst_skrivebeskyttet = new System.Windows.Forms.Label();
            this.datamappe_bst = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label80 = new System.Windows.Forms.Label();
            this.btn_tcp1433 = new System.Windows.Forms.Button();
            this.lbl_port1433 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_Calvidor_total = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl_installasjonsmappe_bst = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl_bst_startet = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.lbl_bst_lisensiert = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.bst_uk = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.pdfskriver = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.kontrakter_guid = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.guid_opprettet = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.lbl_bst_server_status = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_sqlbrowser = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Sqlserver_versjon_bst = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.collation_bst = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_datoformat_bst = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lbl_usermode = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_bst_singleuser = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.lbl_bst_remoteaccess = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lbl_bst_dynamisk_port = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.lbl_bst_tcp_enabled = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.lbl_bst_namedpipes_enabled = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.lbl_datafil_faktura_roaming = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lbl_faktura_roaming = new System.Windows.Forms.Label();
            this.lbl_faktura_roaming_størrelse = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.firmanavn_faktura = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.lisens_faktura = new System.Windows.Forms.Label();
            this.mappe_roaming = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl_datafil_faktura_virtualstore2 = new System.Windows.Forms.Label();
            this.lbl_datafil_faktura_virtualstore = new System.Windows.Forms.Label();
            this.lbl_faktura_virtualstore2 = new System.Windows.Forms.Label();
            this.lbl_faktura_virtualstore = new System.Windows.Forms.Label();
            this.lbl_faktura_virtualstore_størrelse = new System.Windows.Forms.Label();
            this.mappe_virtualstore = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.lbl_datafil_faktura_programfiler = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lbl_faktura_programfiler = new System.Windows.Forms.Label();
            this.lbl_faktura_programfiler_størrelse = new System.Windows.Forms.Label();
            this.mappe_programfiler = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.lbl_sannsynlig = new System.Windows.Forms.Label();
            this.mappe_sannsynlig = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label64 = new System.Windows.Forms.Label();
            this.lbl_smartsenter_versjon = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lbl_smartsenter_install_mappe = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.datafil_smart = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.datafil_smart_storrelse = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.datafil_smart_sist_redigert = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.txt_antall_smart_prosjekter = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.txt_smart_siste_prosjekt = new System.Windows.Forms.Label();
            this.datamappe_smart = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label108 = new System.Windows.Forms.Label();
            this.lbl_smartsenter_server = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_smartsenter_sql_browser = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.Sqlserver_versjon_smartsenter = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.collation_smart = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.lbl_smartsenter_dynamisk_port = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.lbl_smart_tcp_enabled = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.lbl_smart_namedpipes_enabled = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label106 = new System.Windows.Forms.Label();
            this.lbl_smart_startet = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.lbl_hbsadmin_hbs = new System.Windows.Forms.Label();
            this.text333 = new System.Windows.Forms.Label();
            this.txt_apningskode = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.txt_lagre_dokumenter = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.txt_ns3420 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.ifc = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.brukere = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_nettleser = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.lbl_IE_popup = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lbl_google = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.lbl_google_popup = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_citrix = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.lbl_citrix_versjon = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.lbl_citrix_installasjonsdato = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.lbl_citrix_plugin = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.lbl_ica_leser = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_adobe = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.lbl_pdfleser = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_silverlight = new System.Windows.Forms.Label();
            this.sikkert_omrade_fagtorget = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_mappe_takst = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.lbl_endret_takst = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.lbl_storrelse_takst = new System.Windows.Forms.Label();
            this.mappe_takstnokkeldata = new System.Windows.Forms.Button();
            this.statusfelt = new System.Windows.Forms.StatusStrip();
            this.miniToolStrip = new System.Windows.Forms.StatusStrip();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Meny.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Systeminfo.SuspendLayout();
            this.Calvidor_Total.SuspendLayout();
            this.Calvidor_Faktura.SuspendLayout();
            this.smart.SuspendLayout();
            this.nettbasert.SuspendLayout();
            this.takstnokkelen.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Meny
            // 
            this.Meny.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.calvidorFakturaToolStripMenuItem,
            this.qualeriaProsjektToolStripMenuItem,
            this.smartSerienToolStripMenuItem,
            this.takstnøkkelenToolStripMenuItem,
            this.sQLServerToolStripMenuItem,
            this.systemToolStripMenuItem,
            this.diverseToolStripMenuItem,
            this.verktøyToolStripMenuItem});
            this.Meny.Location = new System.Drawing.Point(0, 0);
            this.Meny.Name = "Meny";
            this.Meny.Size = new System.Drawing.Size(1000, 24);
            this.Meny.TabIndex = 0;
            this.Meny.Text = "Meny";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.åpneInifilVirtualstoreToolStripMenuItem,
            this.åpneLoggfilToolStripMenuItem,
            this.åpneInstallasjonsmappeToolStripMenuItem,
            this.åpneAdministratorprogramToolStripMenuItem,
            this.toolStrip_apnesikkerhetskopiprogramBST,
            this.toolStripMenuItem2,
            this.kobleFraDatafilToolStripMenuItem,
            this.kobleTilDatafilToolStripMenuItem,
            this.bstattach,
            this.backupDatabaseToolStripMenuItem,
            this.restoreDatabaseToolStripMenuItem,
            this.singleUserModeToolStripMenuItem,
            this.remoteConnectionsToolStripMenuItem,
            this.toolStripMenuItem3,
            this.giDatamappeNyttNavnToolStripMenuItem,
            this.leggTilIRegisterToolStripMenuItem,
            this.settDataområdeTil127001IInifilerToolStripMenuItem,
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem,
            this.bestemSelvDataområdeIInifilerToolStripMenuItem,
            this.toolStripMenuItem5,
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem,
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem,
            this.toolStripSeparator7,
            this.personalforholdSluttetToolStripMenuItem,
            this.personalforholdGlemtPassordToolStripMenuItem,
            this.slettLogoerOgOrgkartToolStripMenuItem,
            this.eksportereKunderTilCSVToolStripMenuItem,
            this.importereToolStripMenuItem,
            this.fjernIdTilEkontrakterToolStripMenuItem,
            this.fjernLisensPåUKModulToolStripMenuItem,
            this.fjernLisensPåDimensjonering12ToolStripMenuItem,
            this.ryddOppToolStripMenuItem,
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem,
            this.lagreSomVedPdfutskriftToolStripMenuItem,
            this.nedlastingssideToolStripMenuItem,
            this.hotfixToolStripMenuItem,
            this.feilmeldingerToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(102, 20);
            this.toolStripMenuItem1.Text = "Calvidor Total";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // åpneInifilVirtualstoreToolStripMenuItem
            // 
            this.åpneInifilVirtualstoreToolStripMenuItem.Name = "åpneInifilVirtualstoreToolStripMenuItem";
            this.åpneInifilVirtualstoreToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.åpneInifilVirtualstoreToolStripMenuItem.Text = "Åpne inifil virtualstore";
            this.åpneInifilVirtualstoreToolStripMenuItem.Click += new System.EventHandler(this.åpneInifilVirtualstoreToolStripMenuItem_Click);
            // 
            // åpneLoggfilToolStripMenuItem
            // 
            this.åpneLoggfilToolStripMenuItem.Name = "åpneLoggfilToolStripMenuItem";
            this.åpneLoggfilToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.åpneLoggfilToolStripMenuItem.Text = "Åpne loggfil";
            this.åpneLoggfilToolStripMenuItem.Click += new System.EventHandler(this.åpneLoggfilToolStripMenuItem_Click);
            // 
            // åpneInstallasjonsmappeToolStripMenuItem
            // 
            this.åpneInstallasjonsmappeToolStripMenuItem.Name = "åpneInstallasjonsmappeToolStripMenuItem";
            this.åpneInstallasjonsmappeToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.åpneInstallasjonsmappeToolStripMenuItem.Text = "Åpne installasjonsmappe";
            this.åpneInstallasjonsmappeToolStripMenuItem.Click += new System.EventHandler(this.åpneInstallasjonsmappeToolStripMenuItem_Click);
            // 
            // åpneAdministratorprogramToolStripMenuItem
            // 
            this.åpneAdministratorprogramToolStripMenuItem.Name = "åpneAdministratorprogramToolStripMenuItem";
            this.åpneAdministratorprogramToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.åpneAdministratorprogramToolStripMenuItem.Text = "Åpne administratorprogram";
            this.åpneAdministratorprogramToolStripMenuItem.Click += new System.EventHandler(this.åpneAdministratorprogramToolStripMenuItem_Click);
            // 
            // toolStrip_apnesikkerhetskopiprogramBST
            // 
            this.toolStrip_apnesikkerhetskopiprogramBST.Name = "toolStrip_apnesikkerhetskopiprogramBST";
            this.toolStrip_apnesikkerhetskopiprogramBST.Size = new System.Drawing.Size(345, 22);
            this.toolStrip_apnesikkerhetskopiprogramBST.Text = "Åpne sikkerhetskopiprogram";
            this.toolStrip_apnesikkerhetskopiprogramBST.Click += new System.EventHandler(this.toolStrip_apnesikkerhetskopiprogramBST_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(345, 6);
            // 
            // kobleFraDatafilToolStripMenuItem
            // 
            this.kobleFraDatafilToolStripMenuItem.Name = "kobleFraDatafilToolStripMenuItem";
            this.kobleFraDatafilToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.kobleFraDatafilToolStripMenuItem.Text = "Koble fra datafil";
            this.kobleFraDatafilToolStripMenuItem.Click += new System.EventHandler(this.kobleDraDatafilToolStripMenuItem_Click);
            // 
            // kobleTilDatafilToolStripMenuItem
            // 
            this.kobleTilDatafilToolStripMenuItem.Name = "kobleTilDatafilToolStripMenuItem";
            this.kobleTilDatafilToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.kobleTilDatafilToolStripMenuItem.Text = "Koble til datafil";
            this.kobleTilDatafilToolStripMenuItem.Click += new System.EventHandler(this.kobleTilDatafilToolStripMenuItem_Click);
            // 
            // bstattach
            // 
            this.bstattach.Name = "bstattach";
            this.bstattach.Size = new System.Drawing.Size(345, 22);
            this.bstattach.Text = "Koble til datafil med BSTotalAttach";
            this.bstattach.Click += new System.EventHandler(this.bstattach_Click);
            // 
            // backupDatabaseToolStripMenuItem
            // 
            this.backupDatabaseToolStripMenuItem.Name = "backupDatabaseToolStripMenuItem";
            this.backupDatabaseToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.backupDatabaseToolStripMenuItem.Text = "Backup database";
            this.backupDatabaseToolStripMenuItem.Click += new System.EventHandler(this.backupDatabaseToolStripMenuItem_Click);
            // 
            // restoreDatabaseToolStripMenuItem
            // 
            this.restoreDatabaseToolStripMenuItem.Name = "restoreDatabaseToolStripMenuItem";
            this.restoreDatabaseToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.restoreDatabaseToolStripMenuItem.Text = "Restore database";
            this.restoreDatabaseToolStripMenuItem.Click += new System.EventHandler(this.restoreDatabaseToolStripMenuItem_Click);
            // 
            // singleUserModeToolStripMenuItem
            // 
            this.singleUserModeToolStripMenuItem.Name = "singleUserModeToolStripMenuItem";
            this.singleUserModeToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.singleUserModeToolStripMenuItem.Text = "Single user mode";
            this.singleUserModeToolStripMenuItem.Click += new System.EventHandler(this.singleUserModeToolStripMenuItem_Click);
            // 
            // remoteConnectionsToolStripMenuItem
            // 
            this.remoteConnectionsToolStripMenuItem.Name = "remoteConnectionsToolStripMenuItem";
            this.remoteConnectionsToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.remoteConnectionsToolStripMenuItem.Text = "Remote connections";
            this.remoteConnectionsToolStripMenuItem.Click += new System.EventHandler(this.remoteConnectionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(345, 6);
            // 
            // giDatamappeNyttNavnToolStripMenuItem
            // 
            this.giDatamappeNyttNavnToolStripMenuItem.Name = "giDatamappeNyttNavnToolStripMenuItem";
            this.giDatamappeNyttNavnToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.giDatamappeNyttNavnToolStripMenuItem.Text = "Gi datamappe nytt navn";
            this.giDatamappeNyttNavnToolStripMenuItem.Click += new System.EventHandler(this.giDatamappeNyttNavnToolStripMenuItem_Click);
            // 
            // leggTilIRegisterToolStripMenuItem
            // 
            this.leggTilIRegisterToolStripMenuItem.Name = "leggTilIRegisterToolStripMenuItem";
            this.leggTilIRegisterToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.leggTilIRegisterToolStripMenuItem.Text = "Legg til i register";
            this.leggTilIRegisterToolStripMenuItem.Click += new System.EventHandler(this.leggTilIRegisterToolStripMenuItem_Click);
            // 
            // settDataområdeTil127001IInifilerToolStripMenuItem
            // 
            this.settDataområdeTil127001IInifilerToolStripMenuItem.Name = "settDataområdeTil127001IInifilerToolStripMenuItem";
            this.settDataområdeTil127001IInifilerToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.settDataområdeTil127001IInifilerToolStripMenuItem.Text = "Sett dataområde til 127.0.0.1 i inifiler";
            this.settDataområdeTil127001IInifilerToolStripMenuItem.Click += new System.EventHandler(this.settDataområdeTil127001IInifilerToolStripMenuItem_Click);
            // 
            // settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem
            // 
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem.Name = "settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem";
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem.Text = "Sett dataområde til datamaskinnavn i inifiler";
            this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem.Click += new System.EventHandler(this.settDataområdeTilDatamskinnavnIInifilerToolStripMenuItem_Click);
            // 
            // bestemSelvDataområdeIInifilerToolStripMenuItem
            // 
            this.bestemSelvDataområdeIInifilerToolStripMenuItem.Name = "bestemSelvDataområdeIInifilerToolStripMenuItem";
            this.bestemSelvDataområdeIInifilerToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.bestemSelvDataområdeIInifilerToolStripMenuItem.Text = "Bestem selv dataområde i inifiler";
            this.bestemSelvDataområdeIInifilerToolStripMenuItem.Click += new System.EventHandler(this.bestemSelvDataområdeIInifilerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(345, 6);
            // 
            // gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem
            // 
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem.Name = "gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem";
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem.Text = "Gjør programfiler-ini lik virtualstore-ini";
            this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem.Click += new System.EventHandler(this.gjørProgramfilerIniLikVirtualstoreIniToolStripMenuItem_Click);
            // 
            // gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem
            // 
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem.Name = "gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem";
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem.Text = "Gjør virtualstore-ini lik programfiler-ini";
            this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem.Click += new System.EventHandler(this.gjørVirtualstoreIniLikProgramfilerIniToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(345, 6);
            // 
            // personalforholdSluttetToolStripMenuItem
            // 
            this.personalforholdSluttetToolStripMenuItem.Name = "personalforholdSluttetToolStripMenuItem";
            this.personalforholdSluttetToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.personalforholdSluttetToolStripMenuItem.Text = "Personalforhold - sluttet";
            this.personalforholdSluttetToolStripMenuItem.Click += new System.EventHandler(this.personalforholdSluttetToolStripMenuItem_Click);
            // 
            // personalforholdGlemtPassordToolStripMenuItem
            // 
            this.personalforholdGlemtPassordToolStripMenuItem.Name = "personalforholdGlemtPassordToolStripMenuItem";
            this.personalforholdGlemtPassordToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.personalforholdGlemtPassordToolStripMenuItem.Text = "Personalforhold - glemt passord";
            this.personalforholdGlemtPassordToolStripMenuItem.Click += new System.EventHandler(this.personalforholdGlemtPassordToolStripMenuItem_Click);
            // 
            // slettLogoerOgOrgkartToolStripMenuItem
            // 
            this.slettLogoerOgOrgkartToolStripMenuItem.Name = "slettLogoerOgOrgkartToolStripMenuItem";
            this.slettLogoerOgOrgkartToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.slettLogoerOgOrgkartToolStripMenuItem.Text = "Slett logoer og orgkart";
            this.slettLogoerOgOrgkartToolStripMenuItem.Click += new System.EventHandler(this.slettLogoerOgOrgkartToolStripMenuItem_Click);
            // 
            // eksportereKunderTilCSVToolStripMenuItem
            // 
            this.eksportereKunderTilCSVToolStripMenuItem.Name = "eksportereKunderTilCSVToolStripMenuItem";
            this.eksportereKunderTilCSVToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.eksportereKunderTilCSVToolStripMenuItem.Text = "Eksportere kunder til CSV";
            this.eksportereKunderTilCSVToolStripMenuItem.Click += new System.EventHandler(this.eksportereKunderTilCSVToolStripMenuItem_Click);
            // 
            // importereToolStripMenuItem
            // 
            this.importereToolStripMenuItem.Name = "importereToolStripMenuItem";
            this.importereToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.importereToolStripMenuItem.Text = "Importere naboer";
            this.importereToolStripMenuItem.Click += new System.EventHandler(this.importereToolStripMenuItem_Click);
            // 
            // fjernIdTilEkontrakterToolStripMenuItem
            // 
            this.fjernIdTilEkontrakterToolStripMenuItem.Name = "fjernIdTilEkontrakterToolStripMenuItem";
            this.fjernIdTilEkontrakterToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.fjernIdTilEkontrakterToolStripMenuItem.Text = "Fjern id til eKontrakter";
            this.fjernIdTilEkontrakterToolStripMenuItem.Click += new System.EventHandler(this.fjernIdTilEkontrakterToolStripMenuItem_Click);
            // 
            // fjernLisensPåUKModulToolStripMenuItem
            // 
            this.fjernLisensPåUKModulToolStripMenuItem.Name = "fjernLisensPåUKModulToolStripMenuItem";
            this.fjernLisensPåUKModulToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.fjernLisensPåUKModulToolStripMenuItem.Text = "Fjern lisens på UK-modul";
            this.fjernLisensPåUKModulToolStripMenuItem.Click += new System.EventHandler(this.fjernLisensPåUKModulToolStripMenuItem_Click);
            // 
            // fjernLisensPåDimensjonering12ToolStripMenuItem
            // 
            this.fjernLisensPåDimensjonering12ToolStripMenuItem.Name = "fjernLisensPåDimensjonering12ToolStripMenuItem";
            this.fjernLisensPåDimensjonering12ToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.fjernLisensPåDimensjonering12ToolStripMenuItem.Text = "Fjern lisens på Dimensjonering 1.2";
            this.fjernLisensPåDimensjonering12ToolStripMenuItem.Click += new System.EventHandler(this.fjernLisensPåDimensjonering12ToolStripMenuItem_Click);
            // 
            // ryddOppToolStripMenuItem
            // 
            this.ryddOppToolStripMenuItem.Name = "ryddOppToolStripMenuItem";
            this.ryddOppToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.ryddOppToolStripMenuItem.Text = "Rydd opp";
            this.ryddOppToolStripMenuItem.Click += new System.EventHandler(this.ryddOppToolStripMenuItem_Click);
            // 
            // lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem
            // 
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem.Name = "lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem";
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem.Text = "Last ned Qualeria Calvidor PDF Printer";
            this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem.Click += new System.EventHandler(this.lastNedQualeriaCalvidorPDFPrinterToolStripMenuItem_Click);
            // 
            // lagreSomVedPdfutskriftToolStripMenuItem
            // 
            this.lagreSomVedPdfutskriftToolStripMenuItem.Name = "lagreSomVedPdfutskriftToolStripMenuItem";
            this.lagreSomVedPdfutskriftToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.lagreSomVedPdfutskriftToolStripMenuItem.Text = "Lagre som ved pdf-utskrift";
            this.lagreSomVedPdfutskriftToolStripMenuItem.Click += new System.EventHandler(this.lagreSomVedPdfutskriftToolStripMenuItem_Click);
            // 
            // nedlastingssideToolStripMenuItem
            // 
            this.nedlastingssideToolStripMenuItem.Name = "nedlastingssideToolStripMenuItem";
            this.nedlastingssideToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.nedlastingssideToolStripMenuItem.Text = "Nedlastingsside";
            this.nedlastingssideToolStripMenuItem.Click += new System.EventHandler(this.nedlastingssideToolStripMenuItem_Click);
            // 
            // hotfixToolStripMenuItem
            // 
            this.hotfixToolStripMenuItem.Name = "hotfixToolStripMenuItem";
            this.hotfixToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.hotfixToolStripMenuItem.Text = "Hotfix";
            this.hotfixToolStripMenuItem.Click += new System.EventHandler(this.hotfixToolStripMenuItem_Click);
            // 
            // feilmeldingerToolStripMenuItem
            // 
            this.feilmeldingerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fiksProsjektdatofeilToolStripMenuItem1,
            this.innholdIRutinerPåKSErBorteToolStripMenuItem,
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem,
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem,
            this.feilmeldingToolStripMenuItem1});
            this.feilmeldingerToolStripMenuItem.Name = "feilmeldingerToolStripMenuItem";
            this.feilmeldingerToolStripMenuItem.Size = new System.Drawing.Size(345, 22);
            this.feilmeldingerToolStripMenuItem.Text = "Feilmeldinger";
            // 
            // fiksProsjektdatofeilToolStripMenuItem1
            // 
            this.fiksProsjektdatofeilToolStripMenuItem1.Name = "fiksProsjektdatofeilToolStripMenuItem1";
            this.fiksProsjektdatofeilToolStripMenuItem1.Size = new System.Drawing.Size(462, 22);
            this.fiksProsjektdatofeilToolStripMenuItem1.Text = "Fiks prosjektdatofeil";
            this.fiksProsjektdatofeilToolStripMenuItem1.Click += new System.EventHandler(this.fiksProsjektdatofeilToolStripMenuItem_Click);
            // 
            // innholdIRutinerPåKSErBorteToolStripMenuItem
            // 
            this.innholdIRutinerPåKSErBorteToolStripMenuItem.Name = "innholdIRutinerPåKSErBorteToolStripMenuItem";
            this.innholdIRutinerPåKSErBorteToolStripMenuItem.Size = new System.Drawing.Size(462, 22);
            this.innholdIRutinerPåKSErBorteToolStripMenuItem.Text = "Innhold i rutiner på KS er borte";
            this.innholdIRutinerPåKSErBorteToolStripMenuItem.Click += new System.EventHandler(this.innholdIRutinerPåKSErBorteToolStripMenuItem_Click);
            // 
            // kapitelOgSjekklistemalerErBorteToolStripMenuItem
            // 
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem.Name = "kapitelOgSjekklistemalerErBorteToolStripMenuItem";
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem.Size = new System.Drawing.Size(462, 22);
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem.Text = "Kapittel- og sjekklistemaler er borte";
            this.kapitelOgSjekklistemalerErBorteToolStripMenuItem.Click += new System.EventHandler(this.kapitelOgSjekklistemalerErBorteToolStripMenuItem_Click);
            // 
            // feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem
            // 
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem.Name = "feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem";
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem.Size = new System.Drawing.Size(462, 22);
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem.Text = "Feilmelding \"Invalid column name godkjent_dato\" ved åpning av KS";
            this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem.Click += new System.EventHandler(this.feilmeldingInvalidColumnNamegodkjentdatoVedÅpningAvKsToolStripMenuItem_Click);
            // 
            // feilmeldingToolStripMenuItem1
            // 
            this.feilmeldingToolStripMenuItem1.Name = "feilmeldingToolStripMenuItem1";
            this.feilmeldingToolStripMenuItem1.Size = new System.Drawing.Size(462, 22);
            this.feilmeldingToolStripMenuItem1.Text = "Feilmelding: feil database (velg database)";
            this.feilmeldingToolStripMenuItem1.Click += new System.EventHandler(this.feilmeldingToolStripMenuItem1_Click);
            // 
            // calvidorFakturaToolStripMenuItem
            // 
            this.calvidorFakturaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopierDatafilTilRoamingmappeToolStripMenuItem,
            this.reparerDatafilToolStripMenuItem,
            this.endreDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.eksporterKunderTilCsvToolStripMenuItem,
            this.eksporterVareregisterTilCsvToolStripMenuItem});
            this.calvidorFakturaToolStripMenuItem.Name = "calvidorFakturaToolStripMenuItem";
            this.calvidorFakturaToolStripMenuItem.Size = new System.Drawing.Size(115, 20);
            this.calvidorFakturaToolStripMenuItem.Text = "Calvidor Faktura";
            // 
            // kopierDatafilTilRoamingmappeToolStripMenuItem
            // 
            this.kopierDatafilTilRoamingmappeToolStripMenuItem.Name = "kopierDatafilTilRoamingmappeToolStripMenuItem";
            this.kopierDatafilTilRoamingmappeToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.kopierDatafilTilRoamingmappeToolStripMenuItem.Text = "Kopier datafil til roamingmappe";
            this.kopierDatafilTilRoamingmappeToolStripMenuItem.Click += new System.EventHandler(this.kopierDatafilTilRoamingmappeToolStripMenuItem_Click);
            // 
            // reparerDatafilToolStripMenuItem
            // 
            this.reparerDatafilToolStripMenuItem.Name = "reparerDatafilToolStripMenuItem";
            this.reparerDatafilToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.reparerDatafilToolStripMenuItem.Text = "Reparer datafil";
            this.reparerDatafilToolStripMenuItem.Click += new System.EventHandler(this.reparerDatafilToolStripMenuItem_Click);
            // 
            // endreDataToolStripMenuItem
            // 
            this.endreDataToolStripMenuItem.Name = "endreDataToolStripMenuItem";
            this.endreDataToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.endreDataToolStripMenuItem.Text = "Endre data";
            this.endreDataToolStripMenuItem.Click += new System.EventHandler(this.endreDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(258, 6);
            // 
            // eksporterKunderTilCsvToolStripMenuItem
            // 
            this.eksporterKunderTilCsvToolStripMenuItem.Name = "eksporterKunderTilCsvToolStripMenuItem";
            this.eksporterKunderTilCsvToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.eksporterKunderTilCsvToolStripMenuItem.Text = "Eksporter kunder til CSV";
            this.eksporterKunderTilCsvToolStripMenuItem.Click += new System.EventHandler(this.eksporterKunderTilCsvToolStripMenuItem_Click);
            // 
            // eksporterVareregisterTilCsvToolStripMenuItem
            // 
            this.eksporterVareregisterTilCsvToolStripMenuItem.Name = "eksporterVareregisterTilCsvToolStripMenuItem";
            this.eksporterVareregisterTilCsvToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.eksporterVareregisterTilCsvToolStripMenuItem.Text = "Eksporter vareregister til CSV";
            this.eksporterVareregisterTilCsvToolStripMenuItem.Click += new System.EventHandler(this.eksporterVareregisterTilCsvToolStripMenuItem_Click);
            // 
            // qualeriaProsjektToolStripMenuItem
            // 
            this.qualeriaProsjektToolStripMenuItem.Name = "qualeriaProsjektToolStripMenuItem";
            this.qualeriaProsjektToolStripMenuItem.Size = new System.Drawing.Size(121, 20);
            this.qualeriaProsjektToolStripMenuItem.Text = "Qualeria Prosjekt";
            this.qualeriaProsjektToolStripMenuItem.Click += new System.EventHandler(this.qualeriaProsjektToolStripMenuItem_Click);
            // 
            // smartSerienToolStripMenuItem
            // 
            this.smartSerienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.åpneLoggfilToolStripMenuItem1,
            this.åpneLoggfilInstallasjonToolStripMenuItem,
            this.åpneLoggfilSmartsenterToolStripMenuItem,
            this.åpneLoggfilSmartBackupToolStripMenuItem,
            this.åpneInstallsjonsmappeToolStripMenuItem,
            this.åpneDatabaseadministratorToolStripMenuItem,
            this.toolStripSeparator2,
            this.kobleIfraDatafilerToolStripMenuItem,
            this.giDatafilerNyttNavnToolStripMenuItem,
            this.backupDataabaseToolStripMenuItem,
            this.restoreDatabaseToolStripMenuItem1,
            this.toolStripSeparator3,
            this.reparereBrukereToolStripMenuItem,
            this.registrereNs3420DllToolStripMenuItem,
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem,
            this.fjernRegisterinnstillingerToolStripMenuItem,
            this.feilmeldingerToolStripMenuItem1});
            this.smartSerienToolStripMenuItem.Name = "smartSerienToolStripMenuItem";
            this.smartSerienToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.smartSerienToolStripMenuItem.Text = "Smart-serien";
            // 
            // åpneLoggfilToolStripMenuItem1
            // 
            this.åpneLoggfilToolStripMenuItem1.Name = "åpneLoggfilToolStripMenuItem1";
            this.åpneLoggfilToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.åpneLoggfilToolStripMenuItem1.Text = "Åpne loggfil (Smartkalk)";
            this.åpneLoggfilToolStripMenuItem1.Click += new System.EventHandler(this.åpneLoggfilToolStripMenuItem1_Click);
            // 
            // åpneLoggfilInstallasjonToolStripMenuItem
            // 
            this.åpneLoggfilInstallasjonToolStripMenuItem.Name = "åpneLoggfilInstallasjonToolStripMenuItem";
            this.åpneLoggfilInstallasjonToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.åpneLoggfilInstallasjonToolStripMenuItem.Text = "Åpne loggfil installasjon";
            this.åpneLoggfilInstallasjonToolStripMenuItem.Click += new System.EventHandler(this.åpneLoggfilInstallasjonToolStripMenuItem_Click);
            // 
            // åpneLoggfilSmartsenterToolStripMenuItem
            // 
            this.åpneLoggfilSmartsenterToolStripMenuItem.Name = "åpneLoggfilSmartsenterToolStripMenuItem";
            this.åpneLoggfilSmartsenterToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.åpneLoggfilSmartsenterToolStripMenuItem.Text = "Åpne loggfil Smartsenter";
            this.åpneLoggfilSmartsenterToolStripMenuItem.Click += new System.EventHandler(this.åpneLoggfilSmartsenterToolStripMenuItem_Click);
            // 
            // åpneLoggfilSmartBackupToolStripMenuItem
            // 
            this.åpneLoggfilSmartBackupToolStripMenuItem.Name = "åpneLoggfilSmartBackupToolStripMenuItem";
            this.åpneLoggfilSmartBackupToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.åpneLoggfilSmartBackupToolStripMenuItem.Text = "Åpne loggfil SmartBackup";
            this.åpneLoggfilSmartBackupToolStripMenuItem.Click += new System.EventHandler(this.åpneLoggfilSmartBackupToolStripMenuItem_Click);
            // 
            // åpneInstallsjonsmappeToolStripMenuItem
            // 
            this.åpneInstallsjonsmappeToolStripMenuItem.Name = "åpneInstallsjonsmappeToolStripMenuItem";
            this.åpneInstallsjonsmappeToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.åpneInstallsjonsmappeToolStripMenuItem.Text = "Åpne installasjonsmappe";
            this.åpneInstallsjonsmappeToolStripMenuItem.Click += new System.EventHandler(this.åpneInstallsjonsmappeToolStripMenuItem_Click);
            // 
            // åpneDatabaseadministratorToolStripMenuItem
            // 
            this.åpneDatabaseadministratorToolStripMenuItem.Name = "åpneDatabaseadministratorToolStripMenuItem";
            this.åpneDatabaseadministratorToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.åpneDatabaseadministratorToolStripMenuItem.Text = "Åpne databaseadministrator";
            this.åpneDatabaseadministratorToolStripMenuItem.Click += new System.EventHandler(this.åpneDatabaseadministratorToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(320, 6);
            // 
            // kobleIfraDatafilerToolStripMenuItem
            // 
            this.kobleIfraDatafilerToolStripMenuItem.Name = "kobleIfraDatafilerToolStripMenuItem";
            this.kobleIfraDatafilerToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.kobleIfraDatafilerToolStripMenuItem.Text = "Koble ifra datafiler";
            this.kobleIfraDatafilerToolStripMenuItem.Click += new System.EventHandler(this.kobleIfraDatafilerToolStripMenuItem_Click);
            // 
            // giDatafilerNyttNavnToolStripMenuItem
            // 
            this.giDatafilerNyttNavnToolStripMenuItem.Name = "giDatafilerNyttNavnToolStripMenuItem";
            this.giDatafilerNyttNavnToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.giDatafilerNyttNavnToolStripMenuItem.Text = "Gi datafiler nytt navn";
            this.giDatafilerNyttNavnToolStripMenuItem.Click += new System.EventHandler(this.giDatafilerNyttNavnToolStripMenuItem_Click);
            // 
            // backupDataabaseToolStripMenuItem
            // 
            this.backupDataabaseToolStripMenuItem.Name = "backupDataabaseToolStripMenuItem";
            this.backupDataabaseToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.backupDataabaseToolStripMenuItem.Text = "Backup database";
            this.backupDataabaseToolStripMenuItem.Click += new System.EventHandler(this.backupDataabaseToolStripMenuItem_Click);
            // 
            // restoreDatabaseToolStripMenuItem1
            // 
            this.restoreDatabaseToolStripMenuItem1.Name = "restoreDatabaseToolStripMenuItem1";
            this.restoreDatabaseToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.restoreDatabaseToolStripMenuItem1.Text = "Restore database";
            this.restoreDatabaseToolStripMenuItem1.Click += new System.EventHandler(this.restoreDatabaseToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(320, 6);
            // 
            // reparereBrukereToolStripMenuItem
            // 
            this.reparereBrukereToolStripMenuItem.Name = "reparereBrukereToolStripMenuItem";
            this.reparereBrukereToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.reparereBrukereToolStripMenuItem.Text = "Reparere brukere";
            this.reparereBrukereToolStripMenuItem.Click += new System.EventHandler(this.reparereBrukereToolStripMenuItem_Click);
            // 
            // registrereNs3420DllToolStripMenuItem
            // 
            this.registrereNs3420DllToolStripMenuItem.Name = "registrereNs3420DllToolStripMenuItem";
            this.registrereNs3420DllToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.registrereNs3420DllToolStripMenuItem.Text = "Registrere NS3420 dll";
            this.registrereNs3420DllToolStripMenuItem.Click += new System.EventHandler(this.registrereNs3420DllToolStripMenuItem_Click);
            // 
            // testOmDetErKontaktMedPrisbaseServerToolStripMenuItem
            // 
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem.Name = "testOmDetErKontaktMedPrisbaseServerToolStripMenuItem";
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem.Text = "Test om det er kontakt med prisbaseserver";
            this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem.Click += new System.EventHandler(this.testOmDetErKontaktMedPrisbaseServerToolStripMenuItem_Click);
            // 
            // fjernRegisterinnstillingerToolStripMenuItem
            // 
            this.fjernRegisterinnstillingerToolStripMenuItem.Name = "fjernRegisterinnstillingerToolStripMenuItem";
            this.fjernRegisterinnstillingerToolStripMenuItem.Size = new System.Drawing.Size(320, 22);
            this.fjernRegisterinnstillingerToolStripMenuItem.Text = "Fjern registerinnstillinger";
            this.fjernRegisterinnstillingerToolStripMenuItem.Click += new System.EventHandler(this.fjernRegisterinnstillingerToolStripMenuItem_Click);
            // 
            // feilmeldingerToolStripMenuItem1
            // 
            this.feilmeldingerToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem,
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem,
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem,
            this.iFCSystemOutOfMemoryToolStripMenuItem,
            this.bareDelerAvVinduVisesToolStripMenuItem});
            this.feilmeldingerToolStripMenuItem1.Name = "feilmeldingerToolStripMenuItem1";
            this.feilmeldingerToolStripMenuItem1.Size = new System.Drawing.Size(320, 22);
            this.feilmeldingerToolStripMenuItem1.Text = "Feilmeldinger";
            // 
            // cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem
            // 
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem.Name = "cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem";
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem.Text = "Cannot open database HBSPBSK requested by the login";
            this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem.Click += new System.EventHandler(this.cannotOpenDatabaseHBSPBSKRequestedByTheLoginToolStripMenuItem_Click);
            // 
            // klarerIkkeÅÅpneKalkulasjonToolStripMenuItem
            // 
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem.Name = "klarerIkkeÅÅpneKalkulasjonToolStripMenuItem";
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem.Text = "Klarer ikke å åpne kalkulasjon";
            this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem.Click += new System.EventHandler(this.klarerIkkeÅÅpneKalkulasjonToolStripMenuItem_Click);
            // 
            // klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem
            // 
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem.Name = "klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem";
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem.Text = "Klarer ikke å opprette SQL-bruker xxx";
            this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem.Click += new System.EventHandler(this.klarerIkkeÅOppretteSQLBrukerXxxToolStripMenuItem_Click);
            // 
            // iFCSystemOutOfMemoryToolStripMenuItem
            // 
            this.iFCSystemOutOfMemoryToolStripMenuItem.Name = "iFCSystemOutOfMemoryToolStripMenuItem";
            this.iFCSystemOutOfMemoryToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.iFCSystemOutOfMemoryToolStripMenuItem.Text = "IFC: System out of memory";
            this.iFCSystemOutOfMemoryToolStripMenuItem.Click += new System.EventHandler(this.iFCSystemOutOfMemoryToolStripMenuItem_Click);
            // 
            // bareDelerAvVinduVisesToolStripMenuItem
            // 
            this.bareDelerAvVinduVisesToolStripMenuItem.Name = "bareDelerAvVinduVisesToolStripMenuItem";
            this.bareDelerAvVinduVisesToolStripMenuItem.Size = new System.Drawing.Size(382, 22);
            this.bareDelerAvVinduVisesToolStripMenuItem.Text = "Bare deler av vinduet vises";
            this.bareDelerAvVinduVisesToolStripMenuItem.Click += new System.EventHandler(this.bareDelerAvVinduVisesToolStripMenuItem_Click);
            // 
            // takstnøkkelenToolStripMenuItem
            // 
            this.takstnøkkelenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lagSikkerhetskopiToolStripMenuItem,
            this.reparerDatafilToolStripMenuItem1});
            this.takstnøkkelenToolStripMenuItem.Name = "takstnøkkelenToolStripMenuItem";
            this.takstnøkkelenToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.takstnøkkelenToolStripMenuItem.Text = "Takstnøkkelen";
            // 
            // lagSikkerhetskopiToolStripMenuItem
            // 
            this.lagSikkerhetskopiToolStripMenuItem.Name = "lagSikkerhetskopiToolStripMenuItem";
            this.lagSikkerhetskopiToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.lagSikkerhetskopiToolStripMenuItem.Text = "Lag sikkerhetskopi";
            this.lagSikkerhetskopiToolStripMenuItem.Click += new System.EventHandler(this.lagSikkerhetskopiToolStripMenuItem_Click);
            // 
            // reparerDatafilToolStripMenuItem1
            // 
            this.reparerDatafilToolStripMenuItem1.Name = "reparerDatafilToolStripMenuItem1";
            this.reparerDatafilToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.reparerDatafilToolStripMenuItem1.Text = "Reparer datafil";
            this.reparerDatafilToolStripMenuItem1.Click += new System.EventHandler(this.reparerDatafilToolStripMenuItem1_Click);
            // 
            // sQLServerToolStripMenuItem
            // 
            this.sQLServerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lastNedV200832BitToolStripMenuItem,
            this.lastNedV2008R232BitToolStripMenuItem,
            this.lastNedV2005ToolStripMenuItem,
            this.lastNedSQLServerV2012ToolStripMenuItem,
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem,
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem,
            this.toolStripSeparator4,
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem,
            this.performanceCounterRegistryToolStripMenuItem,
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem,
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem,
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem,
            this.toolStripSeparator5,
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem,
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem});
            this.sQLServerToolStripMenuItem.Name = "sQLServerToolStripMenuItem";
            this.sQLServerToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.sQLServerToolStripMenuItem.Text = "SQL Server";
            // 
            // lastNedV200832BitToolStripMenuItem
            // 
            this.lastNedV200832BitToolStripMenuItem.Name = "lastNedV200832BitToolStripMenuItem";
            this.lastNedV200832BitToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedV200832BitToolStripMenuItem.Text = "Last ned v2008 32 bit";
            this.lastNedV200832BitToolStripMenuItem.Click += new System.EventHandler(this.lastNedV200832BitToolStripMenuItem_Click);
            // 
            // lastNedV2008R232BitToolStripMenuItem
            // 
            this.lastNedV2008R232BitToolStripMenuItem.Name = "lastNedV2008R232BitToolStripMenuItem";
            this.lastNedV2008R232BitToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedV2008R232BitToolStripMenuItem.Text = "Last ned v2008 R2";
            this.lastNedV2008R232BitToolStripMenuItem.Click += new System.EventHandler(this.lastNedV2008R232BitToolStripMenuItem_Click);
            // 
            // lastNedV2005ToolStripMenuItem
            // 
            this.lastNedV2005ToolStripMenuItem.Name = "lastNedV2005ToolStripMenuItem";
            this.lastNedV2005ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedV2005ToolStripMenuItem.Text = "Last ned v2005";
            this.lastNedV2005ToolStripMenuItem.Click += new System.EventHandler(this.lastNedV2005ToolStripMenuItem_Click);
            // 
            // lastNedSQLServerV2012ToolStripMenuItem
            // 
            this.lastNedSQLServerV2012ToolStripMenuItem.Name = "lastNedSQLServerV2012ToolStripMenuItem";
            this.lastNedSQLServerV2012ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedSQLServerV2012ToolStripMenuItem.Text = "Last ned SQL Server v2012";
            this.lastNedSQLServerV2012ToolStripMenuItem.Click += new System.EventHandler(this.lastNedSQLServerV2012ToolStripMenuItem_Click);
            // 
            // lastNedManagementStudioExpressV2008R232BitToolStripMenuItem
            // 
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem.Name = "lastNedManagementStudioExpressV2008R232BitToolStripMenuItem";
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem.Text = "Last ned Management Studio Express v2008 R2";
            this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem.Click += new System.EventHandler(this.lastNedManagementStudioExpressV2008R232BitToolStripMenuItem_Click);
            // 
            // lastNedManagementStudioExpressV2012ToolStripMenuItem
            // 
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem.Name = "lastNedManagementStudioExpressV2012ToolStripMenuItem";
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem.Text = "Last ned Management Studio Express v2012";
            this.lastNedManagementStudioExpressV2012ToolStripMenuItem.Click += new System.EventHandler(this.lastNedManagementStudioExpressV2012ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(407, 6);
            // 
            // installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem
            // 
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem.Name = "installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem";
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem.Text = "Installer SQL Server uten å måtte ta omstart av Windows";
            this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem.Click += new System.EventHandler(this.installerSQLServerUtenÅMåtteTaOmstartAvWindowsToolStripMenuItem_Click);
            // 
            // performanceCounterRegistryToolStripMenuItem
            // 
            this.performanceCounterRegistryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.feilmeldingToolStripMenuItem});
            this.performanceCounterRegistryToolStripMenuItem.Name = "performanceCounterRegistryToolStripMenuItem";
            this.performanceCounterRegistryToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.performanceCounterRegistryToolStripMenuItem.Text = "Performance counter registry";
            // 
            // feilmeldingToolStripMenuItem
            // 
            this.feilmeldingToolStripMenuItem.Name = "feilmeldingToolStripMenuItem";
            this.feilmeldingToolStripMenuItem.Size = new System.Drawing.Size(413, 22);
            this.feilmeldingToolStripMenuItem.Text = "Feilmelding: installer uten sjekk av performance counter";
            this.feilmeldingToolStripMenuItem.Click += new System.EventHandler(this.feilmeldingToolStripMenuItem_Click);
            // 
            // loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem
            // 
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem.Name = "loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem";
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem.Text = "Loggfiler til installasjon av SQL 2008";
            this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem.Click += new System.EventHandler(this.loggfilerTilInstallasjonAvSQL2008ToolStripMenuItem_Click);
            // 
            // loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem
            // 
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem.Name = "loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem";
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem.Text = "Loggfiler etter installasjon av SQL 2008 R2";
            this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem.Click += new System.EventHandler(this.loggfilerEtterInstallasjonAvSQL2008R2ToolStripMenuItem_Click);
            // 
            // loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem
            // 
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem.Name = "loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem";
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem.Text = "Loggfiler etter installasjon av SQL 2012";
            this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem.Click += new System.EventHandler(this.loggfilerEtterInstallasjonAvSQL2012ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(407, 6);
            // 
            // åpneSQL2012ConfigurationManagerToolStripMenuItem
            // 
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem.Name = "åpneSQL2012ConfigurationManagerToolStripMenuItem";
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem.Text = "Åpne SQL 2012 Configuration Manager";
            this.åpneSQL2012ConfigurationManagerToolStripMenuItem.Click += new System.EventHandler(this.åpneSQL2012ConfigurationManagerToolStripMenuItem_Click);
            // 
            // sjekkSqlversjonPåBackupfilToolStripMenuItem
            // 
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem.Name = "sjekkSqlversjonPåBackupfilToolStripMenuItem";
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem.Size = new System.Drawing.Size(407, 22);
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem.Text = "Sjekk sqlversjon på backupfil";
            this.sjekkSqlversjonPåBackupfilToolStripMenuItem.Click += new System.EventHandler(this.sjekkSqlversjonPåBackupfilToolStripMenuItem_Click);
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.endreSkjerminnstillingerToolStripMenuItem,
            this.endreBrannmurInstillingerToolStripMenuItem,
            this.endreDatoformatToolStripMenuItem,
            this.endreMaskinnavnToolStripMenuItem,
            this.toolStripSeparator6,
            this.åpneWindowsEventLoggToolStripMenuItem,
            this.åpneToolStripMenuItem,
            this.avinstallereProgramToolStripMenuItem,
            this.oppretttempMappeToolStripMenuItem,
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem,
            this.registrereDLLfilToolStripMenuItem,
            this.avregistrereDLLfilToolStripMenuItem,
            this.lagSystemloggToolStripMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.systemToolStripMenuItem.Text = "System";
            // 
            // endreSkjerminnstillingerToolStripMenuItem
            // 
            this.endreSkjerminnstillingerToolStripMenuItem.Name = "endreSkjerminnstillingerToolStripMenuItem";
            this.endreSkjerminnstillingerToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.endreSkjerminnstillingerToolStripMenuItem.Text = "Endre skjerminnstillinger";
            this.endreSkjerminnstillingerToolStripMenuItem.Click += new System.EventHandler(this.endreSkjerminnstillingerToolStripMenuItem_Click);
            // 
            // endreBrannmurInstillingerToolStripMenuItem
            // 
            this.endreBrannmurInstillingerToolStripMenuItem.Name = "endreBrannmurInstillingerToolStripMenuItem";
            this.endreBrannmurInstillingerToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.endreBrannmurInstillingerToolStripMenuItem.Text = "Endre brannmurinnstillinger";
            this.endreBrannmurInstillingerToolStripMenuItem.Click += new System.EventHandler(this.endreBrannmurInstillingerToolStripMenuItem_Click);
            // 
            // endreDatoformatToolStripMenuItem
            // 
            this.endreDatoformatToolStripMenuItem.Name = "endreDatoformatToolStripMenuItem";
            this.endreDatoformatToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.endreDatoformatToolStripMenuItem.Text = "Endre datoformat";
            this.endreDatoformatToolStripMenuItem.Click += new System.EventHandler(this.endreDatoformatToolStripMenuItem_Click);
            // 
            // endreMaskinnavnToolStripMenuItem
            // 
            this.endreMaskinnavnToolStripMenuItem.Name = "endreMaskinnavnToolStripMenuItem";
            this.endreMaskinnavnToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.endreMaskinnavnToolStripMenuItem.Text = "Endre maskinnavn";
            this.endreMaskinnavnToolStripMenuItem.Click += new System.EventHandler(this.endreMaskinnavnToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(270, 6);
            // 
            // åpneWindowsEventLoggToolStripMenuItem
            // 
            this.åpneWindowsEventLoggToolStripMenuItem.Name = "åpneWindowsEventLoggToolStripMenuItem";
            this.åpneWindowsEventLoggToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.åpneWindowsEventLoggToolStripMenuItem.Text = "Åpne Windows eventlogg";
            this.åpneWindowsEventLoggToolStripMenuItem.Click += new System.EventHandler(this.åpneWindowsEventLoggToolStripMenuItem_Click);
            // 
            // åpneToolStripMenuItem
            // 
            this.åpneToolStripMenuItem.Name = "åpneToolStripMenuItem";
            this.åpneToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.åpneToolStripMenuItem.Text = "Åpne oppgavebehandling";
            this.åpneToolStripMenuItem.Click += new System.EventHandler(this.åpneToolStripMenuItem_Click);
            // 
            // avinstallereProgramToolStripMenuItem
            // 
            this.avinstallereProgramToolStripMenuItem.Name = "avinstallereProgramToolStripMenuItem";
            this.avinstallereProgramToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.avinstallereProgramToolStripMenuItem.Text = "Avinstallere program";
            this.avinstallereProgramToolStripMenuItem.Click += new System.EventHandler(this.avinstallereToolStripMenuItem_Click);
            // 
            // oppretttempMappeToolStripMenuItem
            // 
            this.oppretttempMappeToolStripMenuItem.Name = "oppretttempMappeToolStripMenuItem";
            this.oppretttempMappeToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.oppretttempMappeToolStripMenuItem.Text = "Opprett temp-mappe";
            this.oppretttempMappeToolStripMenuItem.Click += new System.EventHandler(this.oppretttempMappeToolStripMenuItem_Click);
            // 
            // lagSikkerhetskopiAvValgtMappeToolStripMenuItem
            // 
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem.Name = "lagSikkerhetskopiAvValgtMappeToolStripMenuItem";
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem.Text = "Lag sikkerhetskopi av valgt mappe";
            this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem.Click += new System.EventHandler(this.lagSikkerhetskopiAvValgtMappeToolStripMenuItem_Click);
            // 
            // registrereDLLfilToolStripMenuItem
            // 
            this.registrereDLLfilToolStripMenuItem.Name = "registrereDLLfilToolStripMenuItem";
            this.registrereDLLfilToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.registrereDLLfilToolStripMenuItem.Text = "Registrere DLL-fil";
            this.registrereDLLfilToolStripMenuItem.Click += new System.EventHandler(this.registrereDLLfilToolStripMenuItem_Click);
            // 
            // avregistrereDLLfilToolStripMenuItem
            // 
            this.avregistrereDLLfilToolStripMenuItem.Name = "avregistrereDLLfilToolStripMenuItem";
            this.avregistrereDLLfilToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.avregistrereDLLfilToolStripMenuItem.Text = "Avregistrere DLL-fil";
            this.avregistrereDLLfilToolStripMenuItem.Click += new System.EventHandler(this.avregistrereDLLfilToolStripMenuItem_Click);
            // 
            // lagSystemloggToolStripMenuItem
            // 
            this.lagSystemloggToolStripMenuItem.Name = "lagSystemloggToolStripMenuItem";
            this.lagSystemloggToolStripMenuItem.Size = new System.Drawing.Size(270, 22);
            this.lagSystemloggToolStripMenuItem.Text = "Lag systemlogg";
            this.lagSystemloggToolStripMenuItem.Click += new System.EventHandler(this.lagSystemloggToolStripMenuItem_Click);
            // 
            // diverseToolStripMenuItem
            // 
            this.diverseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem,
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem,
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem,
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem,
            this.slåAvPopupBlokkeringIEToolStripMenuItem,
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem,
            this.toolStripSeparator8,
            this.leggInnSilverlightPåNyttToolStripMenuItem,
            this.lastNedAdobeReaderToolStripMenuItem,
            this.lastNedCitrixRecieverPcToolStripMenuItem,
            this.lastNedCitrixRecieverMacToolStripMenuItem,
            this.lastNedCitrixOnlinePluginToolStripMenuItem,
            this.lastNedChromeToolStripMenuItem,
            this.lastNedFirefoxToolStripMenuItem});
            this.diverseToolStripMenuItem.Name = "diverseToolStripMenuItem";
            this.diverseToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.diverseToolStripMenuItem.Text = "Diverse";
            // 
            // gåTilHoltesSinNedlastingssideToolStripMenuItem
            // 
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem.Name = "gåTilHoltesSinNedlastingssideToolStripMenuItem";
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem.Text = "Gå til Holtes sin nedlastingsside";
            this.gåTilHoltesSinNedlastingssideToolStripMenuItem.Click += new System.EventHandler(this.gåTilHoltesSinNedlastingssideToolStripMenuItem_Click);
            // 
            // gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem
            // 
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem.Name = "gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem";
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem.Text = "Gå til vårt påloggingsområde for onlineprodukter";
            this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem.Click += new System.EventHandler(this.gåTilVårtPåloggingsområdeForOnlineprodukterToolStripMenuItem_Click);
            // 
            // lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem
            // 
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem.Name = "lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem";
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem.Text = "Lag snarvei til Fagtorget på skrivebordet";
            this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem.Click += new System.EventHandler(this.lagSnarveiTilFagtorgetPåSkrivebordetToolStripMenuItem_Click);
            // 
            // lagSnarveiTilQualeriaOnlineToolStripMenuItem
            // 
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem.Name = "lagSnarveiTilQualeriaOnlineToolStripMenuItem";
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem.Text = "Lag snarvei til Qualeria Online";
            this.lagSnarveiTilQualeriaOnlineToolStripMenuItem.Click += new System.EventHandler(this.lagSnarveiTilQualeriaOnlineToolStripMenuItem_Click);
            // 
            // slåAvPopupBlokkeringIEToolStripMenuItem
            // 
            this.slåAvPopupBlokkeringIEToolStripMenuItem.Name = "slåAvPopupBlokkeringIEToolStripMenuItem";
            this.slåAvPopupBlokkeringIEToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.slåAvPopupBlokkeringIEToolStripMenuItem.Text = "Slå av popupblokkering i IE";
            this.slåAvPopupBlokkeringIEToolStripMenuItem.Click += new System.EventHandler(this.slåAvPopupBlokkeringIEToolStripMenuItem_Click);
            // 
            // slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem
            // 
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem.Name = "slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem";
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem.Text = "Slå av popupblokkering på Google Toolbar";
            this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem.Click += new System.EventHandler(this.slåAvPopupBlokkeringPåGoogleToolbarToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(363, 6);
            // 
            // leggInnSilverlightPåNyttToolStripMenuItem
            // 
            this.leggInnSilverlightPåNyttToolStripMenuItem.Name = "leggInnSilverlightPåNyttToolStripMenuItem";
            this.leggInnSilverlightPåNyttToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.leggInnSilverlightPåNyttToolStripMenuItem.Text = "Legg inn Silverlight på nytt";
            this.leggInnSilverlightPåNyttToolStripMenuItem.Click += new System.EventHandler(this.leggInnSilverlightPåNyttToolStripMenuItem_Click);
            // 
            // lastNedAdobeReaderToolStripMenuItem
            // 
            this.lastNedAdobeReaderToolStripMenuItem.Name = "lastNedAdobeReaderToolStripMenuItem";
            this.lastNedAdobeReaderToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedAdobeReaderToolStripMenuItem.Text = "Last ned Adobe Reader";
            this.lastNedAdobeReaderToolStripMenuItem.Click += new System.EventHandler(this.lastNedAdobeReaderToolStripMenuItem_Click);
            // 
            // lastNedCitrixRecieverPcToolStripMenuItem
            // 
            this.lastNedCitrixRecieverPcToolStripMenuItem.Name = "lastNedCitrixRecieverPcToolStripMenuItem";
            this.lastNedCitrixRecieverPcToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedCitrixRecieverPcToolStripMenuItem.Text = "Last ned Citrix Receiver PC";
            this.lastNedCitrixRecieverPcToolStripMenuItem.Click += new System.EventHandler(this.lastNedCitrixRecieverPcToolStripMenuItem_Click);
            // 
            // lastNedCitrixRecieverMacToolStripMenuItem
            // 
            this.lastNedCitrixRecieverMacToolStripMenuItem.Name = "lastNedCitrixRecieverMacToolStripMenuItem";
            this.lastNedCitrixRecieverMacToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedCitrixRecieverMacToolStripMenuItem.Text = "Last ned Citrix Receiver Mac";
            this.lastNedCitrixRecieverMacToolStripMenuItem.Click += new System.EventHandler(this.lastNedCitrixRecieverMacToolStripMenuItem_Click);
            // 
            // lastNedCitrixOnlinePluginToolStripMenuItem
            // 
            this.lastNedCitrixOnlinePluginToolStripMenuItem.Name = "lastNedCitrixOnlinePluginToolStripMenuItem";
            this.lastNedCitrixOnlinePluginToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedCitrixOnlinePluginToolStripMenuItem.Text = "Last ned Citrix online plugin";
            this.lastNedCitrixOnlinePluginToolStripMenuItem.Click += new System.EventHandler(this.lastNedCitrixOnlinePluginToolStripMenuItem_Click);
            // 
            // lastNedChromeToolStripMenuItem
            // 
            this.lastNedChromeToolStripMenuItem.Name = "lastNedChromeToolStripMenuItem";
            this.lastNedChromeToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedChromeToolStripMenuItem.Text = "Last ned Chrome";
            this.lastNedChromeToolStripMenuItem.Click += new System.EventHandler(this.lastNedChromeToolStripMenuItem_Click);
            // 
            // lastNedFirefoxToolStripMenuItem
            // 
            this.lastNedFirefoxToolStripMenuItem.Name = "lastNedFirefoxToolStripMenuItem";
            this.lastNedFirefoxToolStripMenuItem.Size = new System.Drawing.Size(363, 22);
            this.lastNedFirefoxToolStripMenuItem.Text = "Last ned Firefox";
            this.lastNedFirefoxToolStripMenuItem.Click += new System.EventHandler(this.lastNedFirefoxToolStripMenuItem_Click);
            // 
            // verktøyToolStripMenuItem
            // 
            this.verktøyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.filoverføringToolStripMenuItem,
            this.fjernstyringToolStripMenuItem,
            this.testToolStripMenuItem,
            this.toolStripMenuItem6,
            this.startPowershellForXpToolStripMenuItem,
            this.lastNedFramework4ToolStripMenuItem,
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem,
            this.lastNedPCDecrapifierToolStripMenuItem,
            this.lastNed7zipToolStripMenuItem,
            this.lastNedDependencywalkerToolStripMenuItem,
            this.dLLToolStripMenuItem});
            this.verktøyToolStripMenuItem.Name = "verktøyToolStripMenuItem";
            this.verktøyToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.verktøyToolStripMenuItem.Text = "Verktøy";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(289, 22);
            this.toolStripMenuItem7.Text = "Se tabeller";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // filoverføringToolStripMenuItem
            // 
            this.filoverføringToolStripMenuItem.Name = "filoverføringToolStripMenuItem";
            this.filoverføringToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.filoverføringToolStripMenuItem.Text = "Filoverføring";
            this.filoverføringToolStripMenuItem.Click += new System.EventHandler(this.filoverføringToolStripMenuItem_Click);
            // 
            // fjernstyringToolStripMenuItem
            // 
            this.fjernstyringToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logmeinToolStripMenuItem,
            this.iSLLightToolStripMenuItem});
            this.fjernstyringToolStripMenuItem.Name = "fjernstyringToolStripMenuItem";
            this.fjernstyringToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.fjernstyringToolStripMenuItem.Text = "Fjernstyring";
            // 
            // logmeinToolStripMenuItem
            // 
            this.logmeinToolStripMenuItem.Name = "logmeinToolStripMenuItem";
            this.logmeinToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.logmeinToolStripMenuItem.Text = "LogMeIn";
            this.logmeinToolStripMenuItem.Click += new System.EventHandler(this.logmeinToolStripMenuItem_Click);
            // 
            // iSLLightToolStripMenuItem
            // 
            this.iSLLightToolStripMenuItem.Name = "iSLLightToolStripMenuItem";
            this.iSLLightToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.iSLLightToolStripMenuItem.Text = "ISL Light";
            this.iSLLightToolStripMenuItem.Click += new System.EventHandler(this.iSLLightToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.testToolStripMenuItem.Text = "Test";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(289, 6);
            // 
            // startPowershellForXpToolStripMenuItem
            // 
            this.startPowershellForXpToolStripMenuItem.Name = "startPowershellForXpToolStripMenuItem";
            this.startPowershellForXpToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.startPowershellForXpToolStripMenuItem.Text = "Start Powershell for XP";
            this.startPowershellForXpToolStripMenuItem.Click += new System.EventHandler(this.startPowershellForXpToolStripMenuItem_Click);
            // 
            // lastNedFramework4ToolStripMenuItem
            // 
            this.lastNedFramework4ToolStripMenuItem.Name = "lastNedFramework4ToolStripMenuItem";
            this.lastNedFramework4ToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.lastNedFramework4ToolStripMenuItem.Text = "Last ned Framework 4";
            this.lastNedFramework4ToolStripMenuItem.Click += new System.EventHandler(this.lastNedFramework4ToolStripMenuItem_Click);
            // 
            // lastNedMicrosoftUninstallCleanupToolStripMenuItem
            // 
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem.Name = "lastNedMicrosoftUninstallCleanupToolStripMenuItem";
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem.Text = "Last ned Microsoft Uninstall Cleanup";
            this.lastNedMicrosoftUninstallCleanupToolStripMenuItem.Click += new System.EventHandler(this.lastNedMicrosoftUninstallCleanupToolStripMenuItem_Click);
            // 
            // lastNedPCDecrapifierToolStripMenuItem
            // 
            this.lastNedPCDecrapifierToolStripMenuItem.Name = "lastNedPCDecrapifierToolStripMenuItem";
            this.lastNedPCDecrapifierToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.lastNedPCDecrapifierToolStripMenuItem.Text = "Last ned PC Decrapifier";
            this.lastNedPCDecrapifierToolStripMenuItem.Click += new System.EventHandler(this.lastNedPCDecrapifierToolStripMenuItem_Click);
            // 
            // lastNed7zipToolStripMenuItem
            // 
            this.lastNed7zipToolStripMenuItem.Name = "lastNed7zipToolStripMenuItem";
            this.lastNed7zipToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.lastNed7zipToolStripMenuItem.Text = "Last ned 7-zip";
            this.lastNed7zipToolStripMenuItem.Click += new System.EventHandler(this.lastNed7zipToolStripMenuItem_Click);
            // 
            // lastNedDependencywalkerToolStripMenuItem
            // 
            this.lastNedDependencywalkerToolStripMenuItem.Name = "lastNedDependencywalkerToolStripMenuItem";
            this.lastNedDependencywalkerToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.lastNedDependencywalkerToolStripMenuItem.Text = "Last ned Dependency Walker";
            this.lastNedDependencywalkerToolStripMenuItem.Click += new System.EventHandler(this.lastNedDependencywalkerToolStripMenuItem_Click);
            // 
            // dLLToolStripMenuItem
            // 
            this.dLLToolStripMenuItem.Name = "dLLToolStripMenuItem";
            this.dLLToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.dLLToolStripMenuItem.Text = "DLL (last ned fra Microsoft)";
            this.dLLToolStripMenuItem.Click += new System.EventHandler(this.dLLToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Systeminfo);
            this.tabControl1.Controls.Add(this.Calvidor_Total);
            this.tabControl1.Controls.Add(this.Calvidor_Faktura);
            this.tabControl1.Controls.Add(this.smart);
            this.tabControl1.Controls.Add(this.nettbasert);
            this.tabControl1.Controls.Add(this.takstnokkelen);
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 5;
            this.tabControl1.Size = new System.Drawing.Size(1000, 654);
            this.tabControl1.TabIndex = 1;
            // 
            // Systeminfo
            // 
            this.Systeminfo.Controls.Add(this.panel4);
            this.Systeminfo.Controls.Add(this.groupBox12);
            this.Systeminfo.Controls.Add(this.groupBox11);
            this.Systeminfo.Location = new System.Drawing.Point(4, 22);
            this.Systeminfo.Name = "Systeminfo";
            this.Systeminfo.Size = new System.Drawing.Size(992, 628);
            this.Systeminfo.TabIndex = 0;
            this.Systeminfo.Text = "Systeminfo";
            // 
            // Calvidor_Total
            // 
            this.Calvidor_Total.Controls.Add(this.groupBox13);
            this.Calvidor_Total.Controls.Add(this.groupBox14);
            this.Calvidor_Total.Controls.Add(this.groupBox16);
            this.Calvidor_Total.Controls.Add(this.groupBox15);
            this.Calvidor_Total.Controls.Add(this.groupBox17);
            this.Calvidor_Total.Location = new System.Drawing.Point(4, 22);
            this.Calvidor_Total.Name = "Calvidor_Total";
            this.Calvidor_Total.Size = new System.Drawing.Size(992, 628);
            this.Calvidor_Total.TabIndex = 1;
            this.Calvidor_Total.Text = "Calvidor Total";
            // 
            // Calvidor_Faktura
            // 
            this.Calvidor_Faktura.Controls.Add(this.groupBox2);
            this.Calvidor_Faktura.Controls.Add(this.groupBox3);
            this.Calvidor_Faktura.Controls.Add(this.groupBox1);
            this.Calvidor_Faktura.Controls.Add(this.label38);
            this.Calvidor_Faktura.Controls.Add(this.lbl_sannsynlig);
            this.Calvidor_Faktura.Controls.Add(this.mappe_sannsynlig);
            this.Calvidor_Faktura.Location = new System.Drawing.Point(4, 22);
            this.Calvidor_Faktura.Name = "Calvidor_Faktura";
            this.Calvidor_Faktura.Size = new System.Drawing.Size(992, 628);
            this.Calvidor_Faktura.TabIndex = 2;
            this.Calvidor_Faktura.Text = "Calvidor Faktura";
            // 
            // smart
            // 
            this.smart.Controls.Add(this.groupBox8);
            this.smart.Controls.Add(this.groupBox7);
            this.smart.Controls.Add(this.groupBox9);
            this.smart.Location = new System.Drawing.Point(4, 22);
            this.smart.Name = "smart";
            this.smart.Size = new System.Drawing.Size(992, 628);
            this.smart.TabIndex = 3;
            this.smart.Text = "Smart-serien";
            // 
            // nettbasert
            // 
            this.nettbasert.Controls.Add(this.groupBox5);
            this.nettbasert.Controls.Add(this.groupBox4);
            this.nettbasert.Controls.Add(this.groupBox6);
            this.nettbasert.Controls.Add(this.sikkert_omrade_fagtorget);
            this.nettbasert.Location = new System.Drawing.Point(4, 22);
            this.nettbasert.Name = "nettbasert";
            this.nettbasert.Size = new System.Drawing.Size(992, 628);
            this.nettbasert.TabIndex = 4;
            this.nettbasert.Text = "Nettbaserte produkter";
            this.nettbasert.Click += new System.EventHandler(this.nettbasert_Click);
            // 
            // takstnokkelen
            // 
            this.takstnokkelen.Controls.Add(this.groupBox10);
            this.takstnokkelen.Location = new System.Drawing.Point(4, 22);
            this.takstnokkelen.Name = "takstnokkelen";
            this.takstnokkelen.Size = new System.Drawing.Size(992, 628);
            this.takstnokkelen.TabIndex = 5;
            this.takstnokkelen.Text = "Takstnøkkelen";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label60);
            this.panel4.Controls.Add(this.lbl_kundenr);
            this.panel4.Controls.Add(this.label82);
            this.panel4.Controls.Add(this.label39);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Location = new System.Drawing.Point(6, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(970, 48);
            this.panel4.TabIndex = 0;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 8);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(55, 13);
            this.label60.TabIndex = 0;
            this.label60.Text = "Kundenr:";
            // 
            // lbl_kundenr
            // 
            this.lbl_kundenr.Location = new System.Drawing.Point(80, 8);
            this.lbl_kundenr.Name = "lbl_kundenr";
            this.lbl_kundenr.Size = new System.Drawing.Size(200, 13);
            this.lbl_kundenr.TabIndex = 1;
            this.lbl_kundenr.Text = "Ikke funnet";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(300, 8);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(223, 13);
            this.label82.TabIndex = 2;
            this.label82.Text = "Rød tekst viser en mulig feilkilde.";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(300, 26);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(495, 13);
            this.label39.TabIndex = 3;
            this.label39.Text = "System > Lag systemlogg lagrer verdiene i alle fanene i en fil på skrivebordet.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(930, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 4;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Controls.Add(this.lb_windows_versjon);
            this.groupBox12.Controls.Add(this.label56);
            this.groupBox12.Controls.Add(this.lbl_windows_installer_versjon);
            this.groupBox12.Controls.Add(this.label98);
            this.groupBox12.Controls.Add(this.lbl_brukernavn);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Controls.Add(this.lbl_administrator);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Controls.Add(this.lbl_brukerkontokontroll);
            this.groupBox12.Controls.Add(this.label45);
            this.groupBox12.Controls.Add(this.lbl_brannmur);
            this.groupBox12.Controls.Add(this.label68);
            this.groupBox12.Controls.Add(this.lbl_spraak);
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.lbl_datoformat);
            this.groupBox12.Controls.Add(this.label5);
            this.groupBox12.Controls.Add(this.lbl_skjerm);
            this.groupBox12.Controls.Add(this.label92);
            this.groupBox12.Controls.Add(this.txt_powershell);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.lb_framework);
            this.groupBox12.Location = new System.Drawing.Point(6, 60);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(620, 365);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.Text = "Windows";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Windows versjon:";
            // 
            // lb_windows_versjon
            // 
            this.lb_windows_versjon.Location = new System.Drawing.Point(160, 20);
            this.lb_windows_versjon.Name = "lb_windows_versjon";
            this.lb_windows_versjon.Size = new System.Drawing.Size(450, 13);
            this.lb_windows_versjon.TabIndex = 1;
            this.lb_windows_versjon.Text = "Ikke funnet";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 40);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(117, 13);
            this.label56.TabIndex = 2;
            this.label56.Text = "Windows installer:";
            // 
            // lbl_windows_installer_versjon
            // 
            this.lbl_windows_installer_versjon.Location = new System.Drawing.Point(160, 40);
            this.lbl_windows_installer_versjon.Name = "lbl_windows_installer_versjon";
            this.lbl_windows_installer_versjon.Size = new System.Drawing.Size(450, 13);
            this.lbl_windows_installer_versjon.TabIndex = 3;
            this.lbl_windows_installer_versjon.Text = "Ikke funnet";
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(10, 60);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(74, 13);
            this.label98.TabIndex = 4;
            this.label98.Text = "Brukernavn:";
            // 
            // lbl_brukernavn
            // 
            this.lbl_brukernavn.Location = new System.Drawing.Point(160, 60);
            this.lbl_brukernavn.Name = "lbl_brukernavn";
            this.lbl_brukernavn.Size = new System.Drawing.Size(450, 13);
            this.lbl_brukernavn.TabIndex = 5;
            this.lbl_brukernavn.Text = "Ikke funnet";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(10, 80);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(92, 13);
            this.label51.TabIndex = 6;
            this.label51.Text = "Administrator:";
            // 
            // lbl_administrator
            // 
            this.lbl_administrator.Location = new System.Drawing.Point(160, 80);
            this.lbl_administrator.Name = "lbl_administrator";
            this.lbl_administrator.Size = new System.Drawing.Size(450, 13);
            this.lbl_administrator.TabIndex = 7;
            this.lbl_administrator.Text = "Ikke funnet";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 100);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(148, 13);
            this.label34.TabIndex = 8;
            this.label34.Text = "Brukerkontokontroll på:";
            // 
            // lbl_brukerkontokontroll
            // 
            this.lbl_brukerkontokontroll.Location = new System.Drawing.Point(160, 100);
            this.lbl_brukerkontokontroll.Name = "lbl_brukerkontokontroll";
            this.lbl_brukerkontokontroll.Size = new System.Drawing.Size(450, 13);
            this.lbl_brukerkontokontroll.TabIndex = 9;
            this.lbl_brukerkontokontroll.Text = "Ikke funnet";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(10, 120);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(111, 13);
            this.label45.TabIndex = 10;
            this.label45.Text = "Windows brannmur:";
            // 
            // lbl_brannmur
            // 
            this.lbl_brannmur.Location = new System.Drawing.Point(160, 120);
            this.lbl_brannmur.Name = "lbl_brannmur";
            this.lbl_brannmur.Size = new System.Drawing.Size(450, 13);
            this.lbl_brannmur.TabIndex = 11;
            this.lbl_brannmur.Text = "Ikke funnet";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(10, 140);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(43, 13);
            this.label68.TabIndex = 12;
            this.label68.Text = "Språk:";
            // 
            // lbl_spraak
            // 
            this.lbl_spraak.Location = new System.Drawing.Point(160, 140);
            this.lbl_spraak.Name = "lbl_spraak";
            this.lbl_spraak.Size = new System.Drawing.Size(450, 13);
            this.lbl_spraak.TabIndex = 13;
            this.lbl_spraak.Text = "Ikke funnet";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 160);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(74, 13);
            this.label49.TabIndex = 14;
            this.label49.Text = "Datoformat:";
            // 
            // lbl_datoformat
            // 
            this.lbl_datoformat.Location = new System.Drawing.Point(160, 160);
            this.lbl_datoformat.Name = "lbl_datoformat";
            this.lbl_datoformat.Size = new System.Drawing.Size(450, 13);
            this.lbl_datoformat.TabIndex = 15;
            this.lbl_datoformat.Text = "Ikke funnet";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Skjerm:";
            // 
            // lbl_skjerm
            // 
            this.lbl_skjerm.Location = new System.Drawing.Point(160, 180);
            this.lbl_skjerm.Name = "lbl_skjerm";
            this.lbl_skjerm.Size = new System.Drawing.Size(450, 13);
            this.lbl_skjerm.TabIndex = 17;
            this.lbl_skjerm.Text = "Ikke funnet";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(10, 200);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(117, 13);
            this.label92.TabIndex = 18;
            this.label92.Text = "Powershellversjon:";
            // 
            // txt_powershell
            // 
            this.txt_powershell.Location = new System.Drawing.Point(160, 200);
            this.txt_powershell.Name = "txt_powershell";
            this.txt_powershell.Size = new System.Drawing.Size(450, 13);
            this.txt_powershell.TabIndex = 19;
            this.txt_powershell.Text = "Ikke funnet";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 220);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 13);
            this.label32.TabIndex = 20;
            this.label32.Text = "Framework:";
            // 
            // lb_framework
            // 
            this.lb_framework.Location = new System.Drawing.Point(160, 220);
            this.lb_framework.Name = "lb_framework";
            this.lb_framework.Size = new System.Drawing.Size(450, 134);
            this.lb_framework.TabIndex = 21;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label65);
            this.groupBox11.Controls.Add(this.lbl_maskinnavn);
            this.groupBox11.Controls.Add(this.label6);
            this.groupBox11.Controls.Add(this.ip);
            this.groupBox11.Controls.Add(this.label118);
            this.groupBox11.Controls.Add(this.lb_ledig_minne);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.lbl_ledig_diskplass);
            this.groupBox11.Controls.Add(this.label103);
            this.groupBox11.Controls.Add(this.nettverksmaskiner);
            this.groupBox11.Location = new System.Drawing.Point(632, 60);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(344, 130);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.Text = "Maskin og nettverk";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(10, 20);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(74, 13);
            this.label65.TabIndex = 0;
            this.label65.Text = "Maskinnavn:";
            // 
            // lbl_maskinnavn
            // 
            this.lbl_maskinnavn.Location = new System.Drawing.Point(120, 20);
            this.lbl_maskinnavn.Name = "lbl_maskinnavn";
            this.lbl_maskinnavn.Size = new System.Drawing.Size(215, 13);
            this.lbl_maskinnavn.TabIndex = 1;
            this.lbl_maskinnavn.Text = "Ikke funnet";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "IP adresse:";
            // 
            // ip
            // 
            this.ip.Location = new System.Drawing.Point(120, 40);
            this.ip.Name = "ip";
            this.ip.Size = new System.Drawing.Size(215, 13);
            this.ip.TabIndex = 3;
            this.ip.Text = "Ikke funnet";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(10, 60);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(80, 13);
            this.label118.TabIndex = 4;
            this.label118.Text = "Ledig minne:";
            // 
            // lb_ledig_minne
            // 
            this.lb_ledig_minne.Location = new System.Drawing.Point(120, 60);
            this.lb_ledig_minne.Name = "lb_ledig_minne";
            this.lb_ledig_minne.Size = new System.Drawing.Size(215, 13);
            this.lb_ledig_minne.TabIndex = 5;
            this.lb_ledig_minne.Text = "Ikke funnet";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 80);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(105, 13);
            this.label47.TabIndex = 6;
            this.label47.Text = "Ledig diskplass:";
            // 
            // lbl_ledig_diskplass
            // 
            this.lbl_ledig_diskplass.Location = new System.Drawing.Point(120, 80);
            this.lbl_ledig_diskplass.Name = "lbl_ledig_diskplass";
            this.lbl_ledig_diskplass.Size = new System.Drawing.Size(215, 13);
            this.lbl_ledig_diskplass.TabIndex = 7;
            this.lbl_ledig_diskplass.Text = "Ikke funnet";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(10, 103);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(105, 13);
            this.label103.TabIndex = 8;
            this.label103.Text = "Nettverksdisker:";
            // 
            // nettverksmaskiner
            // 
            this.nettverksmaskiner.Location = new System.Drawing.Point(120, 100);
            this.nettverksmaskiner.Name = "nettverksmaskiner";
            this.nettverksmaskiner.Size = new System.Drawing.Size(215, 21);
            this.nettverksmaskiner.TabIndex = 9;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label70);
            this.groupBox13.Controls.Add(this.label29);
            this.groupBox13.Controls.Add(this.label19);
            this.groupBox13.Controls.Add(this.lbl_bst_server);
            this.groupBox13.Controls.Add(this.label20);
            this.groupBox13.Controls.Add(this.lbl_bst_brukernavn);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.lbl_bst_passord);
            this.groupBox13.Controls.Add(this.label26);
            this.groupBox13.Controls.Add(this.lbl_bst_server_virtualstore);
            this.groupBox13.Controls.Add(this.label27);
            this.groupBox13.Controls.Add(this.lbl_bst_brukernavn_virtualstore);
            this.groupBox13.Controls.Add(this.label28);
            this.groupBox13.Controls.Add(this.lbl_bst_passord_virtualstore);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(480, 105);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.Text = "Innstillinger i calvidor.ini";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(10, 20);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(86, 13);
            this.label70.TabIndex = 0;
            this.label70.Text = "Programfiler:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(245, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 13);
            this.label29.TabIndex = 1;
            this.label29.Text = "VirtualStore:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Server:";
            // 
            // lbl_bst_server
            // 
            this.lbl_bst_server.Location = new System.Drawing.Point(70, 40);
            this.lbl_bst_server.Name = "lbl_bst_server";
            this.lbl_bst_server.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_server.TabIndex = 3;
            this.lbl_bst_server.Text = "Ikke funnet";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "Bruker:";
            // 
            // lbl_bst_brukernavn
            // 
            this.lbl_bst_brukernavn.Location = new System.Drawing.Point(70, 60);
            this.lbl_bst_brukernavn.Name = "lbl_bst_brukernavn";
            this.lbl_bst_brukernavn.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_brukernavn.TabIndex = 5;
            this.lbl_bst_brukernavn.Text = "Ikke funnet";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 80);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(55, 13);
            this.label21.TabIndex = 6;
            this.label21.Text = "Passord:";
            // 
            // lbl_bst_passord
            // 
            this.lbl_bst_passord.Location = new System.Drawing.Point(70, 80);
            this.lbl_bst_passord.Name = "lbl_bst_passord";
            this.lbl_bst_passord.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_passord.TabIndex = 7;
            this.lbl_bst_passord.Text = "Ikke funnet";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(245, 40);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 8;
            this.label26.Text = "Server:";
            // 
            // lbl_bst_server_virtualstore
            // 
            this.lbl_bst_server_virtualstore.Location = new System.Drawing.Point(305, 40);
            this.lbl_bst_server_virtualstore.Name = "lbl_bst_server_virtualstore";
            this.lbl_bst_server_virtualstore.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_server_virtualstore.TabIndex = 9;
            this.lbl_bst_server_virtualstore.Text = "Ikke funnet";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(245, 60);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = "Bruker:";
            // 
            // lbl_bst_brukernavn_virtualstore
            // 
            this.lbl_bst_brukernavn_virtualstore.Location = new System.Drawing.Point(305, 60);
            this.lbl_bst_brukernavn_virtualstore.Name = "lbl_bst_brukernavn_virtualstore";
            this.lbl_bst_brukernavn_virtualstore.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_brukernavn_virtualstore.TabIndex = 11;
            this.lbl_bst_brukernavn_virtualstore.Text = "Ikke funnet";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(245, 80);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 13);
            this.label28.TabIndex = 12;
            this.label28.Text = "Passord:";
            // 
            // lbl_bst_passord_virtualstore
            // 
            this.lbl_bst_passord_virtualstore.Location = new System.Drawing.Point(305, 80);
            this.lbl_bst_passord_virtualstore.Name = "lbl_bst_passord_virtualstore";
            this.lbl_bst_passord_virtualstore.Size = new System.Drawing.Size(165, 13);
            this.lbl_bst_passord_virtualstore.TabIndex = 13;
            this.lbl_bst_passord_virtualstore.Text = "Ikke funnet";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label73);
            this.groupBox14.Controls.Add(this.datafil);
            this.groupBox14.Controls.Add(this.label57);
            this.groupBox14.Controls.Add(this.lbl_storrelse_bst_datafil);
            this.groupBox14.Controls.Add(this.label33);
            this.groupBox14.Controls.Add(this.txt_datafil_bst_redigert);
            this.groupBox14.Controls.Add(this.label37);
            this.groupBox14.Controls.Add(this.txt_antall_bst_prosjekter);
            this.groupBox14.Controls.Add(this.label18);
            this.groupBox14.Controls.Add(this.lbl_bst_siste_prosjekt);
            this.groupBox14.Controls.Add(this.label59);
            this.groupBox14.Controls.Add(this.lbl_antall_dokumenter_bst);
            this.groupBox14.Controls.Add(this.label16);
            this.groupBox14.Controls.Add(this.lbl_bst_skrivebeskyttet);
            this.groupBox14.Controls.Add(this.datamappe_bst);
            this.groupBox14.Location = new System.Drawing.Point(6, 117);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(480, 200);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.Text = "Datafil";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 20);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(55, 13);
            this.label73.TabIndex = 0;
            this.label73.Text = "Datafil:";
            // 
            // datafil
            // 
            this.datafil.Location = new System.Drawing.Point(160, 20);
            this.datafil.Name = "datafil";
            this.datafil.Size = new System.Drawing.Size(310, 13);
            this.datafil.TabIndex = 1;
            this.datafil.Text = "Ikke funnet";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 40);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(136, 13);
            this.label57.TabIndex = 2;
            this.label57.Text = "Størrelse på datafil:";
            // 
            // lbl_storrelse_bst_datafil
            // 
            this.lbl_storrelse_bst_datafil.Location = new System.Drawing.Point(160, 40);
            this.lbl_storrelse_bst_datafil.Name = "lbl_storrelse_bst_datafil";
            this.lbl_storrelse_bst_datafil.Size = new System.Drawing.Size(310, 13);
            this.lbl_storrelse_bst_datafil.TabIndex = 3;
            this.lbl_storrelse_bst_datafil.Text = "Ikke funnet";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 60);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(142, 13);
            this.label33.TabIndex = 4;
            this.label33.Text = "Datafil sist redigert:";
            // 
            // txt_datafil_bst_redigert
            // 
            this.txt_datafil_bst_redigert.Location = new System.Drawing.Point(160, 60);
            this.txt_datafil_bst_redigert.Name = "txt_datafil_bst_redigert";
            this.txt_datafil_bst_redigert.Size = new System.Drawing.Size(310, 13);
            this.txt_datafil_bst_redigert.TabIndex = 5;
            this.txt_datafil_bst_redigert.Text = "Ikke funnet";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 80);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(117, 13);
            this.label37.TabIndex = 6;
            this.label37.Text = "Antall prosjekter:";
            // 
            // txt_antall_bst_prosjekter
            // 
            this.txt_antall_bst_prosjekter.Location = new System.Drawing.Point(160, 80);
            this.txt_antall_bst_prosjekter.Name = "txt_antall_bst_prosjekter";
            this.txt_antall_bst_prosjekter.Size = new System.Drawing.Size(310, 13);
            this.txt_antall_bst_prosjekter.TabIndex = 7;
            this.txt_antall_bst_prosjekter.Text = "Ikke funnet";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(99, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Siste prosjekt:";
            // 
            // lbl_bst_siste_prosjekt
            // 
            this.lbl_bst_siste_prosjekt.Location = new System.Drawing.Point(160, 100);
            this.lbl_bst_siste_prosjekt.Name = "lbl_bst_siste_prosjekt";
            this.lbl_bst_siste_prosjekt.Size = new System.Drawing.Size(310, 13);
            this.lbl_bst_siste_prosjekt.TabIndex = 9;
            this.lbl_bst_siste_prosjekt.Text = "Ikke funnet";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 120);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(117, 13);
            this.label59.TabIndex = 10;
            this.label59.Text = "Antall dokumenter:";
            // 
            // lbl_antall_dokumenter_bst
            // 
            this.lbl_antall_dokumenter_bst.Location = new System.Drawing.Point(160, 120);
            this.lbl_antall_dokumenter_bst.Name = "lbl_antall_dokumenter_bst";
            this.lbl_antall_dokumenter_bst.Size = new System.Drawing.Size(310, 13);
            this.lbl_antall_dokumenter_bst.TabIndex = 11;
            this.lbl_antall_dokumenter_bst.Text = "Ikke funnet";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 140);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(167, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "Datamappe skrivebeskyttet:";
            // 
            // lbl_bst_skrivebeskyttet
            // 
            this.lbl_bst_skrivebeskyttet.Location = new System.Drawing.Point(160, 140);
            this.lbl_bst_skrivebeskyttet.Name = "lbl_bst_skrivebeskyttet";
            this.lbl_bst_skrivebeskyttet.Size = new System.Drawing.Size(310, 13);
            this.lbl_bst_skrivebeskyttet.TabIndex = 13;
            this.lbl_bst_skrivebeskyttet.Text = "Ikke funnet";
            // 
            // datamappe_bst
            // 
            this.datamappe_bst.Location = new System.Drawing.Point(10, 164);
            this.datamappe_bst.Name = "datamappe_bst";
            this.datamappe_bst.Size = new System.Drawing.Size(130, 23);
            this.datamappe_bst.TabIndex = 14;
            this.datamappe_bst.Text = "Åpne datamappe";
            this.datamappe_bst.Click += new System.EventHandler(this.datamappe_bst_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.label80);
            this.groupBox16.Controls.Add(this.btn_tcp1433);
            this.groupBox16.Controls.Add(this.lbl_port1433);
            this.groupBox16.Location = new System.Drawing.Point(6, 323);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(480, 55);
            this.groupBox16.TabIndex = 2;
            this.groupBox16.Text = "Brannmur";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(10, 24);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(185, 13);
            this.label80.TabIndex = 0;
            this.label80.Text = "TCP-port 1433 for SQL server:";
            // 
            // btn_tcp1433
            // 
            this.btn_tcp1433.Location = new System.Drawing.Point(200, 19);
            this.btn_tcp1433.Name = "btn_tcp1433";
            this.btn_tcp1433.Size = new System.Drawing.Size(150, 23);
            this.btn_tcp1433.TabIndex = 1;
            this.btn_tcp1433.Text = "Åpne port 1433";
            this.btn_tcp1433.Click += new System.EventHandler(this.btn_tcp1433_Click);
            // 
            // lbl_port1433
            // 
            this.lbl_port1433.Location = new System.Drawing.Point(356, 24);
            this.lbl_port1433.Name = "lbl_port1433";
            this.lbl_port1433.Size = new System.Drawing.Size(118, 13);
            this.lbl_port1433.TabIndex = 2;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label4);
            this.groupBox15.Controls.Add(this.lbl_Calvidor_total);
            this.groupBox15.Controls.Add(this.label24);
            this.groupBox15.Controls.Add(this.lbl_installasjonsmappe_bst);
            this.groupBox15.Controls.Add(this.label25);
            this.groupBox15.Controls.Add(this.lbl_bst_startet);
            this.groupBox15.Controls.Add(this.label84);
            this.groupBox15.Controls.Add(this.lbl_bst_lisensiert);
            this.groupBox15.Controls.Add(this.label127);
            this.groupBox15.Controls.Add(this.bst_uk);
            this.groupBox15.Controls.Add(this.label112);
            this.groupBox15.Controls.Add(this.pdfskriver);
            this.groupBox15.Controls.Add(this.label126);
            this.groupBox15.Controls.Add(this.kontrakter_guid);
            this.groupBox15.Controls.Add(this.label125);
            this.groupBox15.Controls.Add(this.guid_opprettet);
            this.groupBox15.Location = new System.Drawing.Point(492, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(484, 195);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.Text = "Program";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Versjon av program:";
            // 
            // lbl_Calvidor_total
            // 
            this.lbl_Calvidor_total.Location = new System.Drawing.Point(140, 20);
            this.lbl_Calvidor_total.Name = "lbl_Calvidor_total";
            this.lbl_Calvidor_total.Size = new System.Drawing.Size(335, 13);
            this.lbl_Calvidor_total.TabIndex = 1;
            this.lbl_Calvidor_total.Text = "Ikke funnet";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 40);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(123, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Installasjonsmappe:";
            // 
            // lbl_installasjonsmappe_bst
            // 
            this.lbl_installasjonsmappe_bst.Location = new System.Drawing.Point(140, 40);
            this.lbl_installasjonsmappe_bst.Name = "lbl_installasjonsmappe_bst";
            this.lbl_installasjonsmappe_bst.Size = new System.Drawing.Size(335, 13);
            this.lbl_installasjonsmappe_bst.TabIndex = 3;
            this.lbl_installasjonsmappe_bst.Text = "Ikke funnet";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 60);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(117, 13);
            this.label25.TabIndex = 4;
            this.label25.Text = "Programmet kjører:";
            // 
            // lbl_bst_startet
            // 
            this.lbl_bst_startet.Location = new System.Drawing.Point(140, 60);
            this.lbl_bst_startet.Name = "lbl_bst_startet";
            this.lbl_bst_startet.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_startet.TabIndex = 5;
            this.lbl_bst_startet.Text = "Ikke funnet";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(10, 80);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(74, 13);
            this.label84.TabIndex = 6;
            this.label84.Text = "Lisensiert:";
            // 
            // lbl_bst_lisensiert
            // 
            this.lbl_bst_lisensiert.Location = new System.Drawing.Point(140, 80);
            this.lbl_bst_lisensiert.Name = "lbl_bst_lisensiert";
            this.lbl_bst_lisensiert.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_lisensiert.TabIndex = 7;
            this.lbl_bst_lisensiert.Text = "Ikke funnet";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(10, 100);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(92, 13);
            this.label127.TabIndex = 8;
            this.label127.Text = "Lisensiert UK:";
            // 
            // bst_uk
            // 
            this.bst_uk.Location = new System.Drawing.Point(140, 100);
            this.bst_uk.Name = "bst_uk";
            this.bst_uk.Size = new System.Drawing.Size(335, 13);
            this.bst_uk.TabIndex = 9;
            this.bst_uk.Text = "Ikke funnet";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(10, 120);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(80, 13);
            this.label112.TabIndex = 10;
            this.label112.Text = "PDF printer:";
            // 
            // pdfskriver
            // 
            this.pdfskriver.Location = new System.Drawing.Point(140, 120);
            this.pdfskriver.Name = "pdfskriver";
            this.pdfskriver.Size = new System.Drawing.Size(335, 13);
            this.pdfskriver.TabIndex = 11;
            this.pdfskriver.Text = "Ikke funnet";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(10, 143);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(105, 13);
            this.label126.TabIndex = 12;
            this.label126.Text = "Kontrakter GUID:";
            // 
            // kontrakter_guid
            // 
            this.kontrakter_guid.Location = new System.Drawing.Point(140, 140);
            this.kontrakter_guid.Name = "kontrakter_guid";
            this.kontrakter_guid.Size = new System.Drawing.Size(335, 20);
            this.kontrakter_guid.TabIndex = 13;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(10, 167);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(99, 13);
            this.label125.TabIndex = 14;
            this.label125.Text = "GUID opprettet:";
            // 
            // guid_opprettet
            // 
            this.guid_opprettet.Location = new System.Drawing.Point(140, 167);
            this.guid_opprettet.Name = "guid_opprettet";
            this.guid_opprettet.Size = new System.Drawing.Size(335, 13);
            this.guid_opprettet.TabIndex = 15;
            this.guid_opprettet.Text = "Ikke funnet";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.label53);
            this.groupBox17.Controls.Add(this.lbl_bst_server_status);
            this.groupBox17.Controls.Add(this.label7);
            this.groupBox17.Controls.Add(this.lbl_sqlbrowser);
            this.groupBox17.Controls.Add(this.label17);
            this.groupBox17.Controls.Add(this.Sqlserver_versjon_bst);
            this.groupBox17.Controls.Add(this.label11);
            this.groupBox17.Controls.Add(this.collation_bst);
            this.groupBox17.Controls.Add(this.label8);
            this.groupBox17.Controls.Add(this.txt_datoformat_bst);
            this.groupBox17.Controls.Add(this.label63);
            this.groupBox17.Controls.Add(this.lbl_usermode);
            this.groupBox17.Controls.Add(this.label50);
            this.groupBox17.Controls.Add(this.label10);
            this.groupBox17.Controls.Add(this.lbl_bst_singleuser);
            this.groupBox17.Controls.Add(this.label42);
            this.groupBox17.Controls.Add(this.label88);
            this.groupBox17.Controls.Add(this.lbl_bst_remoteaccess);
            this.groupBox17.Controls.Add(this.label54);
            this.groupBox17.Controls.Add(this.lbl_bst_dynamisk_port);
            this.groupBox17.Controls.Add(this.label97);
            this.groupBox17.Controls.Add(this.lbl_bst_tcp_enabled);
            this.groupBox17.Controls.Add(this.label123);
            this.groupBox17.Controls.Add(this.lbl_bst_namedpipes_enabled);
            this.groupBox17.Location = new System.Drawing.Point(492, 207);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(484, 245);
            this.groupBox17.TabIndex = 4;
            this.groupBox17.Text = "SQL server";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(10, 20);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(49, 13);
            this.label53.TabIndex = 0;
            this.label53.Text = "Status:";
            // 
            // lbl_bst_server_status
            // 
            this.lbl_bst_server_status.Location = new System.Drawing.Point(140, 20);
            this.lbl_bst_server_status.Name = "lbl_bst_server_status";
            this.lbl_bst_server_status.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_server_status.TabIndex = 1;
            this.lbl_bst_server_status.Text = "Ikke funnet";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Sqlbrowser:";
            // 
            // lbl_sqlbrowser
            // 
            this.lbl_sqlbrowser.Location = new System.Drawing.Point(140, 40);
            this.lbl_sqlbrowser.Name = "lbl_sqlbrowser";
            this.lbl_sqlbrowser.Size = new System.Drawing.Size(335, 13);
            this.lbl_sqlbrowser.TabIndex = 3;
            this.lbl_sqlbrowser.Text = "Ikke funnet";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(123, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "SQL server versjon:";
            // 
            // Sqlserver_versjon_bst
            // 
            this.Sqlserver_versjon_bst.Location = new System.Drawing.Point(140, 60);
            this.Sqlserver_versjon_bst.Name = "Sqlserver_versjon_bst";
            this.Sqlserver_versjon_bst.Size = new System.Drawing.Size(335, 13);
            this.Sqlserver_versjon_bst.TabIndex = 5;
            this.Sqlserver_versjon_bst.Text = "Ikke funnet";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Collation:";
            // 
            // collation_bst
            // 
            this.collation_bst.Location = new System.Drawing.Point(140, 80);
            this.collation_bst.Name = "collation_bst";
            this.collation_bst.Size = new System.Drawing.Size(335, 13);
            this.collation_bst.TabIndex = 7;
            this.collation_bst.Text = "Ikke funnet";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Datoformat:";
            // 
            // txt_datoformat_bst
            // 
            this.txt_datoformat_bst.Location = new System.Drawing.Point(140, 100);
            this.txt_datoformat_bst.Name = "txt_datoformat_bst";
            this.txt_datoformat_bst.Size = new System.Drawing.Size(335, 13);
            this.txt_datoformat_bst.TabIndex = 9;
            this.txt_datoformat_bst.Text = "Ikke funnet";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 120);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(61, 13);
            this.label63.TabIndex = 10;
            this.label63.Text = "Usermode:";
            // 
            // lbl_usermode
            // 
            this.lbl_usermode.Location = new System.Drawing.Point(140, 120);
            this.lbl_usermode.Name = "lbl_usermode";
            this.lbl_usermode.Size = new System.Drawing.Size(190, 13);
            this.lbl_usermode.TabIndex = 11;
            this.lbl_usermode.Text = "Ikke funnet";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(335, 120);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(105, 13);
            this.label50.TabIndex = 12;
            this.label50.Text = "(bør være Mixed)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Single user:";
            // 
            // lbl_bst_singleuser
            // 
            this.lbl_bst_singleuser.Location = new System.Drawing.Point(140, 140);
            this.lbl_bst_singleuser.Name = "lbl_bst_singleuser";
            this.lbl_bst_singleuser.Size = new System.Drawing.Size(190, 13);
            this.lbl_bst_singleuser.TabIndex = 14;
            this.lbl_bst_singleuser.Text = "Ikke funnet";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(335, 140);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(136, 13);
            this.label42.TabIndex = 15;
            this.label42.Text = "(bør være MULTI_USER)";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(10, 160);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(123, 13);
            this.label88.TabIndex = 16;
            this.label88.Text = "Remote connections:";
            // 
            // lbl_bst_remoteaccess
            // 
            this.lbl_bst_remoteaccess.Location = new System.Drawing.Point(140, 160);
            this.lbl_bst_remoteaccess.Name = "lbl_bst_remoteaccess";
            this.lbl_bst_remoteaccess.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_remoteaccess.TabIndex = 17;
            this.lbl_bst_remoteaccess.Text = "Ikke funnet";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 180);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(92, 13);
            this.label54.TabIndex = 18;
            this.label54.Text = "Dynamisk port:";
            // 
            // lbl_bst_dynamisk_port
            // 
            this.lbl_bst_dynamisk_port.Location = new System.Drawing.Point(140, 180);
            this.lbl_bst_dynamisk_port.Name = "lbl_bst_dynamisk_port";
            this.lbl_bst_dynamisk_port.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_dynamisk_port.TabIndex = 19;
            this.lbl_bst_dynamisk_port.Text = "Ikke funnet";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(10, 200);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(80, 13);
            this.label97.TabIndex = 20;
            this.label97.Text = "TCP enabled:";
            // 
            // lbl_bst_tcp_enabled
            // 
            this.lbl_bst_tcp_enabled.Location = new System.Drawing.Point(140, 200);
            this.lbl_bst_tcp_enabled.Name = "lbl_bst_tcp_enabled";
            this.lbl_bst_tcp_enabled.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_tcp_enabled.TabIndex = 21;
            this.lbl_bst_tcp_enabled.Text = "Ikke funnet";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(10, 220);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(130, 13);
            this.label123.TabIndex = 22;
            this.label123.Text = "Named pipes enabled:";
            // 
            // lbl_bst_namedpipes_enabled
            // 
            this.lbl_bst_namedpipes_enabled.Location = new System.Drawing.Point(140, 220);
            this.lbl_bst_namedpipes_enabled.Name = "lbl_bst_namedpipes_enabled";
            this.lbl_bst_namedpipes_enabled.Size = new System.Drawing.Size(335, 13);
            this.lbl_bst_namedpipes_enabled.TabIndex = 23;
            this.lbl_bst_namedpipes_enabled.Text = "Ikke funnet";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.lbl_datafil_faktura_roaming);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.lbl_faktura_roaming);
            this.groupBox2.Controls.Add(this.lbl_faktura_roaming_størrelse);
            this.groupBox2.Controls.Add(this.label101);
            this.groupBox2.Controls.Add(this.firmanavn_faktura);
            this.groupBox2.Controls.Add(this.label114);
            this.groupBox2.Controls.Add(this.lisens_faktura);
            this.groupBox2.Controls.Add(this.mappe_roaming);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(970, 105);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Roaming (AppData)";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 20);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(55, 13);
            this.label41.TabIndex = 0;
            this.label41.Text = "Datafil:";
            // 
            // lbl_datafil_faktura_roaming
            // 
            this.lbl_datafil_faktura_roaming.Location = new System.Drawing.Point(160, 20);
            this.lbl_datafil_faktura_roaming.Name = "lbl_datafil_faktura_roaming";
            this.lbl_datafil_faktura_roaming.Size = new System.Drawing.Size(670, 13);
            this.lbl_datafil_faktura_roaming.TabIndex = 1;
            this.lbl_datafil_faktura_roaming.Text = "Ikke funnet";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 40);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(154, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Sist endret / størrelse:";
            // 
            // lbl_faktura_roaming
            // 
            this.lbl_faktura_roaming.Location = new System.Drawing.Point(160, 40);
            this.lbl_faktura_roaming.Name = "lbl_faktura_roaming";
            this.lbl_faktura_roaming.Size = new System.Drawing.Size(100, 13);
            this.lbl_faktura_roaming.TabIndex = 3;
            this.lbl_faktura_roaming.Text = "Ikke funnet";
            // 
            // lbl_faktura_roaming_størrelse
            // 
            this.lbl_faktura_roaming_størrelse.Location = new System.Drawing.Point(270, 40);
            this.lbl_faktura_roaming_størrelse.Name = "lbl_faktura_roaming_størrelse";
            this.lbl_faktura_roaming_størrelse.Size = new System.Drawing.Size(200, 13);
            this.lbl_faktura_roaming_størrelse.TabIndex = 4;
            this.lbl_faktura_roaming_størrelse.Text = "Ikke funnet";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(10, 60);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(68, 13);
            this.label101.TabIndex = 5;
            this.label101.Text = "Firmanavn:";
            // 
            // firmanavn_faktura
            // 
            this.firmanavn_faktura.Location = new System.Drawing.Point(160, 60);
            this.firmanavn_faktura.Name = "firmanavn_faktura";
            this.firmanavn_faktura.Size = new System.Drawing.Size(670, 13);
            this.firmanavn_faktura.TabIndex = 6;
            this.firmanavn_faktura.Text = "Ikke funnet";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(10, 80);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(49, 13);
            this.label114.TabIndex = 7;
            this.label114.Text = "Lisens:";
            // 
            // lisens_faktura
            // 
            this.lisens_faktura.Location = new System.Drawing.Point(160, 80);
            this.lisens_faktura.Name = "lisens_faktura";
            this.lisens_faktura.Size = new System.Drawing.Size(670, 13);
            this.lisens_faktura.TabIndex = 8;
            this.lisens_faktura.Text = "Ikke funnet";
            // 
            // mappe_roaming
            // 
            this.mappe_roaming.Location = new System.Drawing.Point(850, 15);
            this.mappe_roaming.Name = "mappe_roaming";
            this.mappe_roaming.Size = new System.Drawing.Size(110, 23);
            this.mappe_roaming.TabIndex = 9;
            this.mappe_roaming.Text = "Åpne mappe";
            this.mappe_roaming.Click += new System.EventHandler(this.mappe_roaming_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl_datafil_faktura_virtualstore2);
            this.groupBox3.Controls.Add(this.lbl_datafil_faktura_virtualstore);
            this.groupBox3.Controls.Add(this.lbl_faktura_virtualstore2);
            this.groupBox3.Controls.Add(this.lbl_faktura_virtualstore);
            this.groupBox3.Controls.Add(this.lbl_faktura_virtualstore_størrelse);
            this.groupBox3.Controls.Add(this.mappe_virtualstore);
            this.groupBox3.Location = new System.Drawing.Point(6, 117);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(970, 65);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "VirtualStore";
            // 
            // lbl_datafil_faktura_virtualstore2
            // 
            this.lbl_datafil_faktura_virtualstore2.AutoSize = true;
            this.lbl_datafil_faktura_virtualstore2.Location = new System.Drawing.Point(10, 20);
            this.lbl_datafil_faktura_virtualstore2.Name = "lbl_datafil_faktura_virtualstore2";
            this.lbl_datafil_faktura_virtualstore2.Size = new System.Drawing.Size(55, 13);
            this.lbl_datafil_faktura_virtualstore2.TabIndex = 0;
            this.lbl_datafil_faktura_virtualstore2.Text = "Datafil:";
            // 
            // lbl_datafil_faktura_virtualstore
            // 
            this.lbl_datafil_faktura_virtualstore.Location = new System.Drawing.Point(160, 20);
            this.lbl_datafil_faktura_virtualstore.Name = "lbl_datafil_faktura_virtualstore";
            this.lbl_datafil_faktura_virtualstore.Size = new System.Drawing.Size(670, 13);
            this.lbl_datafil_faktura_virtualstore.TabIndex = 1;
            this.lbl_datafil_faktura_virtualstore.Text = "Ikke funnet";
            // 
            // lbl_faktura_virtualstore2
            // 
            this.lbl_faktura_virtualstore2.AutoSize = true;
            this.lbl_faktura_virtualstore2.Location = new System.Drawing.Point(10, 40);
            this.lbl_faktura_virtualstore2.Name = "lbl_faktura_virtualstore2";
            this.lbl_faktura_virtualstore2.Size = new System.Drawing.Size(154, 13);
            this.lbl_faktura_virtualstore2.TabIndex = 2;
            this.lbl_faktura_virtualstore2.Text = "Sist endret / størrelse:";
            // 
            // lbl_faktura_virtualstore
            // 
            this.lbl_faktura_virtualstore.Location = new System.Drawing.Point(160, 40);
            this.lbl_faktura_virtualstore.Name = "lbl_faktura_virtualstore";
            this.lbl_faktura_virtualstore.Size = new System.Drawing.Size(100, 13);
            this.lbl_faktura_virtualstore.TabIndex = 3;
            this.lbl_faktura_virtualstore.Text = "Ikke funnet";
            // 
            // lbl_faktura_virtualstore_størrelse
            // 
            this.lbl_faktura_virtualstore_størrelse.Location = new System.Drawing.Point(270, 40);
            this.lbl_faktura_virtualstore_størrelse.Name = "lbl_faktura_virtualstore_størrelse";
            this.lbl_faktura_virtualstore_størrelse.Size = new System.Drawing.Size(200, 13);
            this.lbl_faktura_virtualstore_størrelse.TabIndex = 4;
            this.lbl_faktura_virtualstore_størrelse.Text = "Ikke funnet";
            // 
            // mappe_virtualstore
            // 
            this.mappe_virtualstore.Location = new System.Drawing.Point(850, 15);
            this.mappe_virtualstore.Name = "mappe_virtualstore";
            this.mappe_virtualstore.Size = new System.Drawing.Size(110, 23);
            this.mappe_virtualstore.TabIndex = 5;
            this.mappe_virtualstore.Text = "Åpne mappe";
            this.mappe_virtualstore.Click += new System.EventHandler(this.mappe_virtualstore_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.lbl_datafil_faktura_programfiler);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.lbl_faktura_programfiler);
            this.groupBox1.Controls.Add(this.lbl_faktura_programfiler_størrelse);
            this.groupBox1.Controls.Add(this.mappe_programfiler);
            this.groupBox1.Location = new System.Drawing.Point(6, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(970, 65);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Programfiler";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(55, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Datafil:";
            // 
            // lbl_datafil_faktura_programfiler
            // 
            this.lbl_datafil_faktura_programfiler.Location = new System.Drawing.Point(160, 20);
            this.lbl_datafil_faktura_programfiler.Name = "lbl_datafil_faktura_programfiler";
            this.lbl_datafil_faktura_programfiler.Size = new System.Drawing.Size(670, 13);
            this.lbl_datafil_faktura_programfiler.TabIndex = 1;
            this.lbl_datafil_faktura_programfiler.Text = "Ikke funnet";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 40);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(154, 13);
            this.label43.TabIndex = 2;
            this.label43.Text = "Sist endret / størrelse:";
            // 
            // lbl_faktura_programfiler
            // 
            this.lbl_faktura_programfiler.Location = new System.Drawing.Point(160, 40);
            this.lbl_faktura_programfiler.Name = "lbl_faktura_programfiler";
            this.lbl_faktura_programfiler.Size = new System.Drawing.Size(100, 13);
            this.lbl_faktura_programfiler.TabIndex = 3;
            this.lbl_faktura_programfiler.Text = "Ikke funnet";
            // 
            // lbl_faktura_programfiler_størrelse
            // 
            this.lbl_faktura_programfiler_størrelse.Location = new System.Drawing.Point(270, 40);
            this.lbl_faktura_programfiler_størrelse.Name = "lbl_faktura_programfiler_størrelse";
            this.lbl_faktura_programfiler_størrelse.Size = new System.Drawing.Size(200, 13);
            this.lbl_faktura_programfiler_størrelse.TabIndex = 4;
            this.lbl_faktura_programfiler_størrelse.Text = "Ikke funnet";
            // 
            // mappe_programfiler
            // 
            this.mappe_programfiler.Location = new System.Drawing.Point(850, 15);
            this.mappe_programfiler.Name = "mappe_programfiler";
            this.mappe_programfiler.Size = new System.Drawing.Size(110, 23);
            this.mappe_programfiler.TabIndex = 5;
            this.mappe_programfiler.Text = "Åpne mappe";
            this.mappe_programfiler.Click += new System.EventHandler(this.mappe_programfiler_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(16, 268);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(123, 13);
            this.label38.TabIndex = 3;
            this.label38.Text = "Sannsynlig datafil:";
            // 
            // lbl_sannsynlig
            // 
            this.lbl_sannsynlig.Location = new System.Drawing.Point(166, 268);
            this.lbl_sannsynlig.Name = "lbl_sannsynlig";
            this.lbl_sannsynlig.Size = new System.Drawing.Size(670, 13);
            this.lbl_sannsynlig.TabIndex = 4;
            this.lbl_sannsynlig.Text = "Ikke funnet";
            // 
            // mappe_sannsynlig
            // 
            this.mappe_sannsynlig.Location = new System.Drawing.Point(856, 263);
            this.mappe_sannsynlig.Name = "mappe_sannsynlig";
            this.mappe_sannsynlig.Size = new System.Drawing.Size(110, 23);
            this.mappe_sannsynlig.TabIndex = 5;
            this.mappe_sannsynlig.Text = "Åpne mappe";
            this.mappe_sannsynlig.Click += new System.EventHandler(this.mappe_sannsynlig_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label64);
            this.groupBox8.Controls.Add(this.lbl_smartsenter_versjon);
            this.groupBox8.Controls.Add(this.label58);
            this.groupBox8.Controls.Add(this.lbl_smartsenter_install_mappe);
            this.groupBox8.Controls.Add(this.label75);
            this.groupBox8.Controls.Add(this.datafil_smart);
            this.groupBox8.Controls.Add(this.label79);
            this.groupBox8.Controls.Add(this.datafil_smart_storrelse);
            this.groupBox8.Controls.Add(this.label81);
            this.groupBox8.Controls.Add(this.datafil_smart_sist_redigert);
            this.groupBox8.Controls.Add(this.label77);
            this.groupBox8.Controls.Add(this.txt_antall_smart_prosjekter);
            this.groupBox8.Controls.Add(this.label83);
            this.groupBox8.Controls.Add(this.txt_smart_siste_prosjekt);
            this.groupBox8.Controls.Add(this.datamappe_smart);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(480, 200);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.Text = "Smartsenter";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 20);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(123, 13);
            this.label64.TabIndex = 0;
            this.label64.Text = "Versjon av program:";
            // 
            // lbl_smartsenter_versjon
            // 
            this.lbl_smartsenter_versjon.Location = new System.Drawing.Point(150, 20);
            this.lbl_smartsenter_versjon.Name = "lbl_smartsenter_versjon";
            this.lbl_smartsenter_versjon.Size = new System.Drawing.Size(320, 13);
            this.lbl_smartsenter_versjon.TabIndex = 1;
            this.lbl_smartsenter_versjon.Text = "Ikke funnet";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 40);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(123, 13);
            this.label58.TabIndex = 2;
            this.label58.Text = "Installasjonsmappe:";
            // 
            // lbl_smartsenter_install_mappe
            // 
            this.lbl_smartsenter_install_mappe.Location = new System.Drawing.Point(150, 40);
            this.lbl_smartsenter_install_mappe.Name = "lbl_smartsenter_install_mappe";
            this.lbl_smartsenter_install_mappe.Size = new System.Drawing.Size(320, 13);
            this.lbl_smartsenter_install_mappe.TabIndex = 3;
            this.lbl_smartsenter_install_mappe.Text = "Ikke funnet";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(10, 60);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(55, 13);
            this.label75.TabIndex = 4;
            this.label75.Text = "Datafil:";
            // 
            // datafil_smart
            // 
            this.datafil_smart.Location = new System.Drawing.Point(150, 60);
            this.datafil_smart.Name = "datafil_smart";
            this.datafil_smart.Size = new System.Drawing.Size(320, 13);
            this.datafil_smart.TabIndex = 5;
            this.datafil_smart.Text = "Ikke funnet";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(10, 80);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(136, 13);
            this.label79.TabIndex = 6;
            this.label79.Text = "Størrelse på datafil:";
            // 
            // datafil_smart_storrelse
            // 
            this.datafil_smart_storrelse.Location = new System.Drawing.Point(150, 80);
            this.datafil_smart_storrelse.Name = "datafil_smart_storrelse";
            this.datafil_smart_storrelse.Size = new System.Drawing.Size(320, 13);
            this.datafil_smart_storrelse.TabIndex = 7;
            this.datafil_smart_storrelse.Text = "Ikke funnet";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(10, 100);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(142, 13);
            this.label81.TabIndex = 8;
            this.label81.Text = "Datafil sist redigert:";
            // 
            // datafil_smart_sist_redigert
            // 
            this.datafil_smart_sist_redigert.Location = new System.Drawing.Point(150, 100);
            this.datafil_smart_sist_redigert.Name = "datafil_smart_sist_redigert";
            this.datafil_smart_sist_redigert.Size = new System.Drawing.Size(320, 13);
            this.datafil_smart_sist_redigert.TabIndex = 9;
            this.datafil_smart_sist_redigert.Text = "Ikke funnet";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(10, 120);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(117, 13);
            this.label77.TabIndex = 10;
            this.label77.Text = "Antall prosjekter:";
            // 
            // txt_antall_smart_prosjekter
            // 
            this.txt_antall_smart_prosjekter.Location = new System.Drawing.Point(150, 120);
            this.txt_antall_smart_prosjekter.Name = "txt_antall_smart_prosjekter";
            this.txt_antall_smart_prosjekter.Size = new System.Drawing.Size(320, 13);
            this.txt_antall_smart_prosjekter.TabIndex = 11;
            this.txt_antall_smart_prosjekter.Text = "Ikke funnet";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(10, 140);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(99, 13);
            this.label83.TabIndex = 12;
            this.label83.Text = "Siste prosjekt:";
            // 
            // txt_smart_siste_prosjekt
            // 
            this.txt_smart_siste_prosjekt.Location = new System.Drawing.Point(150, 140);
            this.txt_smart_siste_prosjekt.Name = "txt_smart_siste_prosjekt";
            this.txt_smart_siste_prosjekt.Size = new System.Drawing.Size(320, 13);
            this.txt_smart_siste_prosjekt.TabIndex = 13;
            this.txt_smart_siste_prosjekt.Text = "Ikke funnet";
            // 
            // datamappe_smart
            // 
            this.datamappe_smart.Location = new System.Drawing.Point(10, 164);
            this.datamappe_smart.Name = "datamappe_smart";
            this.datamappe_smart.Size = new System.Drawing.Size(130, 23);
            this.datamappe_smart.TabIndex = 14;
            this.datamappe_smart.Text = "Åpne datamappe";
            this.datamappe_smart.Click += new System.EventHandler(this.datamappe_smart_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label108);
            this.groupBox7.Controls.Add(this.lbl_smartsenter_server);
            this.groupBox7.Controls.Add(this.label62);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.lbl_smartsenter_sql_browser);
            this.groupBox7.Controls.Add(this.label110);
            this.groupBox7.Controls.Add(this.label111);
            this.groupBox7.Controls.Add(this.Sqlserver_versjon_smartsenter);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.collation_smart);
            this.groupBox7.Controls.Add(this.label109);
            this.groupBox7.Controls.Add(this.lbl_smartsenter_dynamisk_port);
            this.groupBox7.Controls.Add(this.label121);
            this.groupBox7.Controls.Add(this.lbl_smart_tcp_enabled);
            this.groupBox7.Controls.Add(this.label113);
            this.groupBox7.Controls.Add(this.label107);
            this.groupBox7.Controls.Add(this.lbl_smart_namedpipes_enabled);
            this.groupBox7.Location = new System.Drawing.Point(492, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(484, 200);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.Text = "SQL server";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(10, 20);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(49, 13);
            this.label108.TabIndex = 0;
            this.label108.Text = "Server:";
            // 
            // lbl_smartsenter_server
            // 
            this.lbl_smartsenter_server.Location = new System.Drawing.Point(140, 20);
            this.lbl_smartsenter_server.Name = "lbl_smartsenter_server";
            this.lbl_smartsenter_server.Size = new System.Drawing.Size(335, 13);
            this.lbl_smartsenter_server.TabIndex = 1;
            this.lbl_smartsenter_server.Text = "Ikke funnet";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(140, 40);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(309, 13);
            this.label62.TabIndex = 2;
            this.label62.Text = "(fra registeret: HKCU\\Software\\Qualeria\\Settings)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 60);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(74, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Sqlbrowser:";
            // 
            // lbl_smartsenter_sql_browser
            // 
            this.lbl_smartsenter_sql_browser.Location = new System.Drawing.Point(140, 60);
            this.lbl_smartsenter_sql_browser.Name = "lbl_smartsenter_sql_browser";
            this.lbl_smartsenter_sql_browser.Size = new System.Drawing.Size(190, 13);
            this.lbl_smartsenter_sql_browser.TabIndex = 4;
            this.lbl_smartsenter_sql_browser.Text = "Ikke funnet";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(335, 60);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(117, 13);
            this.label110.TabIndex = 5;
            this.label110.Text = "(bør være Running)";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(10, 80);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(123, 13);
            this.label111.TabIndex = 6;
            this.label111.Text = "SQL server versjon:";
            // 
            // Sqlserver_versjon_smartsenter
            // 
            this.Sqlserver_versjon_smartsenter.Location = new System.Drawing.Point(140, 80);
            this.Sqlserver_versjon_smartsenter.Name = "Sqlserver_versjon_smartsenter";
            this.Sqlserver_versjon_smartsenter.Size = new System.Drawing.Size(335, 13);
            this.Sqlserver_versjon_smartsenter.TabIndex = 7;
            this.Sqlserver_versjon_smartsenter.Text = "Ikke funnet";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Collation:";
            // 
            // collation_smart
            // 
            this.collation_smart.Location = new System.Drawing.Point(140, 100);
            this.collation_smart.Name = "collation_smart";
            this.collation_smart.Size = new System.Drawing.Size(335, 13);
            this.collation_smart.TabIndex = 9;
            this.collation_smart.Text = "Ikke funnet";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(10, 120);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(92, 13);
            this.label109.TabIndex = 10;
            this.label109.Text = "Dynamisk port:";
            // 
            // lbl_smartsenter_dynamisk_port
            // 
            this.lbl_smartsenter_dynamisk_port.Location = new System.Drawing.Point(140, 120);
            this.lbl_smartsenter_dynamisk_port.Name = "lbl_smartsenter_dynamisk_port";
            this.lbl_smartsenter_dynamisk_port.Size = new System.Drawing.Size(335, 13);
            this.lbl_smartsenter_dynamisk_port.TabIndex = 11;
            this.lbl_smartsenter_dynamisk_port.Text = "Ikke funnet";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(10, 140);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(80, 13);
            this.label121.TabIndex = 12;
            this.label121.Text = "TCP enabled:";
            // 
            // lbl_smart_tcp_enabled
            // 
            this.lbl_smart_tcp_enabled.Location = new System.Drawing.Point(140, 140);
            this.lbl_smart_tcp_enabled.Name = "lbl_smart_tcp_enabled";
            this.lbl_smart_tcp_enabled.Size = new System.Drawing.Size(190, 13);
            this.lbl_smart_tcp_enabled.TabIndex = 13;
            this.lbl_smart_tcp_enabled.Text = "Ikke funnet";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(335, 140);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(99, 13);
            this.label113.TabIndex = 14;
            this.label113.Text = "(bør være True)";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(10, 160);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(130, 13);
            this.label107.TabIndex = 15;
            this.label107.Text = "Named pipes enabled:";
            // 
            // lbl_smart_namedpipes_enabled
            // 
            this.lbl_smart_namedpipes_enabled.Location = new System.Drawing.Point(140, 160);
            this.lbl_smart_namedpipes_enabled.Name = "lbl_smart_namedpipes_enabled";
            this.lbl_smart_namedpipes_enabled.Size = new System.Drawing.Size(335, 13);
            this.lbl_smart_namedpipes_enabled.TabIndex = 16;
            this.lbl_smart_namedpipes_enabled.Text = "Ikke funnet";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label106);
            this.groupBox9.Controls.Add(this.lbl_smart_startet);
            this.groupBox9.Controls.Add(this.label71);
            this.groupBox9.Controls.Add(this.lbl_hbsadmin_hbs);
            this.groupBox9.Controls.Add(this.text333);
            this.groupBox9.Controls.Add(this.txt_apningskode);
            this.groupBox9.Controls.Add(this.label93);
            this.groupBox9.Controls.Add(this.txt_lagre_dokumenter);
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.txt_ns3420);
            this.groupBox9.Controls.Add(this.label124);
            this.groupBox9.Controls.Add(this.ifc);
            this.groupBox9.Controls.Add(this.label61);
            this.groupBox9.Controls.Add(this.brukere);
            this.groupBox9.Location = new System.Drawing.Point(6, 212);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(970, 170);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.Text = "Innstillinger i databasen";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(10, 20);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(117, 13);
            this.label106.TabIndex = 0;
            this.label106.Text = "Programmet kjører:";
            // 
            // lbl_smart_startet
            // 
            this.lbl_smart_startet.Location = new System.Drawing.Point(170, 20);
            this.lbl_smart_startet.Name = "lbl_smart_startet";
            this.lbl_smart_startet.Size = new System.Drawing.Size(500, 13);
            this.lbl_smart_startet.TabIndex = 1;
            this.lbl_smart_startet.Text = "Ikke funnet";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(10, 40);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(61, 13);
            this.label71.TabIndex = 2;
            this.label71.Text = "HBSadmin:";
            // 
            // lbl_hbsadmin_hbs
            // 
            this.lbl_hbsadmin_hbs.Location = new System.Drawing.Point(170, 40);
            this.lbl_hbsadmin_hbs.Name = "lbl_hbsadmin_hbs";
            this.lbl_hbsadmin_hbs.Size = new System.Drawing.Size(500, 13);
            this.lbl_hbsadmin_hbs.TabIndex = 3;
            this.lbl_hbsadmin_hbs.Text = "Ikke funnet";
            // 
            // text333
            // 
            this.text333.AutoSize = true;
            this.text333.Location = new System.Drawing.Point(10, 60);
            this.text333.Name = "text333";
            this.text333.Size = new System.Drawing.Size(161, 13);
            this.text333.TabIndex = 4;
            this.text333.Text = "Lisenskode (åpningskode):";
            // 
            // txt_apningskode
            // 
            this.txt_apningskode.Location = new System.Drawing.Point(170, 60);
            this.txt_apningskode.Name = "txt_apningskode";
            this.txt_apningskode.Size = new System.Drawing.Size(500, 13);
            this.txt_apningskode.TabIndex = 5;
            this.txt_apningskode.Text = "Ikke funnet";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(10, 80);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(179, 13);
            this.label93.TabIndex = 6;
            this.label93.Text = "Lagre dokumenter i database:";
            // 
            // txt_lagre_dokumenter
            // 
            this.txt_lagre_dokumenter.Location = new System.Drawing.Point(170, 80);
            this.txt_lagre_dokumenter.Name = "txt_lagre_dokumenter";
            this.txt_lagre_dokumenter.Size = new System.Drawing.Size(500, 13);
            this.txt_lagre_dokumenter.TabIndex = 7;
            this.txt_lagre_dokumenter.Text = "Ikke funnet";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(10, 100);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(49, 13);
            this.label66.TabIndex = 8;
            this.label66.Text = "NS3420:";
            // 
            // txt_ns3420
            // 
            this.txt_ns3420.Location = new System.Drawing.Point(170, 100);
            this.txt_ns3420.Name = "txt_ns3420";
            this.txt_ns3420.Size = new System.Drawing.Size(500, 13);
            this.txt_ns3420.TabIndex = 9;
            this.txt_ns3420.Text = "Ikke funnet";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(10, 120);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(30, 13);
            this.label124.TabIndex = 10;
            this.label124.Text = "IFC:";
            // 
            // ifc
            // 
            this.ifc.Location = new System.Drawing.Point(170, 120);
            this.ifc.Name = "ifc";
            this.ifc.Size = new System.Drawing.Size(500, 13);
            this.ifc.TabIndex = 11;
            this.ifc.Text = "Ikke funnet";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 143);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(55, 13);
            this.label61.TabIndex = 12;
            this.label61.Text = "Brukere:";
            // 
            // brukere
            // 
            this.brukere.Location = new System.Drawing.Point(170, 140);
            this.brukere.Name = "brukere";
            this.brukere.Size = new System.Drawing.Size(300, 21);
            this.brukere.TabIndex = 13;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.lbl_nettleser);
            this.groupBox5.Controls.Add(this.label117);
            this.groupBox5.Controls.Add(this.lbl_IE_popup);
            this.groupBox5.Controls.Add(this.label115);
            this.groupBox5.Controls.Add(this.label52);
            this.groupBox5.Controls.Add(this.lbl_google);
            this.groupBox5.Controls.Add(this.label116);
            this.groupBox5.Controls.Add(this.lbl_google_popup);
            this.groupBox5.Controls.Add(this.label86);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(480, 125);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.Text = "Nettleser";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Standard nettleser:";
            // 
            // lbl_nettleser
            // 
            this.lbl_nettleser.Location = new System.Drawing.Point(150, 20);
            this.lbl_nettleser.Name = "lbl_nettleser";
            this.lbl_nettleser.Size = new System.Drawing.Size(320, 26);
            this.lbl_nettleser.TabIndex = 1;
            this.lbl_nettleser.Text = "Ikke funnet";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(10, 50);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(123, 13);
            this.label117.TabIndex = 2;
            this.label117.Text = "IE popupblokkering:";
            // 
            // lbl_IE_popup
            // 
            this.lbl_IE_popup.Location = new System.Drawing.Point(150, 50);
            this.lbl_IE_popup.Name = "lbl_IE_popup";
            this.lbl_IE_popup.Size = new System.Drawing.Size(190, 13);
            this.lbl_IE_popup.TabIndex = 3;
            this.lbl_IE_popup.Text = "Ikke funnet";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(345, 50);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(92, 13);
            this.label115.TabIndex = 4;
            this.label115.Text = "(bør være Nei)";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 70);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(99, 13);
            this.label52.TabIndex = 5;
            this.label52.Text = "Google Toolbar:";
            // 
            // lbl_google
            // 
            this.lbl_google.Location = new System.Drawing.Point(150, 70);
            this.lbl_google.Name = "lbl_google";
            this.lbl_google.Size = new System.Drawing.Size(320, 13);
            this.lbl_google.TabIndex = 6;
            this.lbl_google.Text = "Ikke funnet";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(10, 90);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(148, 13);
            this.label116.TabIndex = 7;
            this.label116.Text = "Google popupblokkering:";
            // 
            // lbl_google_popup
            // 
            this.lbl_google_popup.Location = new System.Drawing.Point(150, 90);
            this.lbl_google_popup.Name = "lbl_google_popup";
            this.lbl_google_popup.Size = new System.Drawing.Size(190, 13);
            this.lbl_google_popup.TabIndex = 8;
            this.lbl_google_popup.Text = "Ikke funnet";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(345, 90);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(92, 13);
            this.label86.TabIndex = 9;
            this.label86.Text = "(bør være Nei)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.lbl_citrix);
            this.groupBox4.Controls.Add(this.label76);
            this.groupBox4.Controls.Add(this.lbl_citrix_versjon);
            this.groupBox4.Controls.Add(this.label78);
            this.groupBox4.Controls.Add(this.lbl_citrix_installasjonsdato);
            this.groupBox4.Controls.Add(this.label99);
            this.groupBox4.Controls.Add(this.lbl_citrix_plugin);
            this.groupBox4.Controls.Add(this.label96);
            this.groupBox4.Controls.Add(this.lbl_ica_leser);
            this.groupBox4.Location = new System.Drawing.Point(492, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(484, 125);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "Citrix";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Citrix Receiver:";
            // 
            // lbl_citrix
            // 
            this.lbl_citrix.Location = new System.Drawing.Point(130, 20);
            this.lbl_citrix.Name = "lbl_citrix";
            this.lbl_citrix.Size = new System.Drawing.Size(345, 13);
            this.lbl_citrix.TabIndex = 1;
            this.lbl_citrix.Text = "Ikke funnet";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(10, 40);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(55, 13);
            this.label76.TabIndex = 2;
            this.label76.Text = "Versjon:";
            // 
            // lbl_citrix_versjon
            // 
            this.lbl_citrix_versjon.Location = new System.Drawing.Point(130, 40);
            this.lbl_citrix_versjon.Name = "lbl_citrix_versjon";
            this.lbl_citrix_versjon.Size = new System.Drawing.Size(345, 13);
            this.lbl_citrix_versjon.TabIndex = 3;
            this.lbl_citrix_versjon.Text = "Ikke funnet";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(10, 60);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(117, 13);
            this.label78.TabIndex = 4;
            this.label78.Text = "Installasjonsdato:";
            // 
            // lbl_citrix_installasjonsdato
            // 
            this.lbl_citrix_installasjonsdato.Location = new System.Drawing.Point(130, 60);
            this.lbl_citrix_installasjonsdato.Name = "lbl_citrix_installasjonsdato";
            this.lbl_citrix_installasjonsdato.Size = new System.Drawing.Size(345, 13);
            this.lbl_citrix_installasjonsdato.TabIndex = 5;
            this.lbl_citrix_installasjonsdato.Text = "Ikke funnet";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(10, 80);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(92, 13);
            this.label99.TabIndex = 6;
            this.label99.Text = "Citrix plugin:";
            // 
            // lbl_citrix_plugin
            // 
            this.lbl_citrix_plugin.Location = new System.Drawing.Point(130, 80);
            this.lbl_citrix_plugin.Name = "lbl_citrix_plugin";
            this.lbl_citrix_plugin.Size = new System.Drawing.Size(345, 13);
            this.lbl_citrix_plugin.TabIndex = 7;
            this.lbl_citrix_plugin.Text = "Ikke funnet";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(10, 100);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(68, 13);
            this.label96.TabIndex = 8;
            this.label96.Text = "ICA-leser:";
            // 
            // lbl_ica_leser
            // 
            this.lbl_ica_leser.Location = new System.Drawing.Point(130, 100);
            this.lbl_ica_leser.Name = "lbl_ica_leser";
            this.lbl_ica_leser.Size = new System.Drawing.Size(345, 13);
            this.lbl_ica_leser.TabIndex = 9;
            this.lbl_ica_leser.Text = "Ikke funnet";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.lbl_adobe);
            this.groupBox6.Controls.Add(this.label94);
            this.groupBox6.Controls.Add(this.lbl_pdfleser);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.lbl_silverlight);
            this.groupBox6.Location = new System.Drawing.Point(6, 137);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(480, 85);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.Text = "PDF og Silverlight";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Adobe Reader:";
            // 
            // lbl_adobe
            // 
            this.lbl_adobe.Location = new System.Drawing.Point(150, 20);
            this.lbl_adobe.Name = "lbl_adobe";
            this.lbl_adobe.Size = new System.Drawing.Size(320, 13);
            this.lbl_adobe.TabIndex = 1;
            this.lbl_adobe.Text = "Ikke funnet";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(10, 40);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(68, 13);
            this.label94.TabIndex = 2;
            this.label94.Text = "PDF-leser:";
            // 
            // lbl_pdfleser
            // 
            this.lbl_pdfleser.Location = new System.Drawing.Point(150, 40);
            this.lbl_pdfleser.Name = "lbl_pdfleser";
            this.lbl_pdfleser.Size = new System.Drawing.Size(320, 13);
            this.lbl_pdfleser.TabIndex = 3;
            this.lbl_pdfleser.Text = "Ikke funnet";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Silverlight:";
            // 
            // lbl_silverlight
            // 
            this.lbl_silverlight.Location = new System.Drawing.Point(150, 60);
            this.lbl_silverlight.Name = "lbl_silverlight";
            this.lbl_silverlight.Size = new System.Drawing.Size(320, 13);
            this.lbl_silverlight.TabIndex = 5;
            this.lbl_silverlight.Text = "Ikke funnet";
            // 
            // sikkert_omrade_fagtorget
            // 
            this.sikkert_omrade_fagtorget.Location = new System.Drawing.Point(492, 142);
            this.sikkert_omrade_fagtorget.Name = "sikkert_omrade_fagtorget";
            this.sikkert_omrade_fagtorget.Size = new System.Drawing.Size(220, 23);
            this.sikkert_omrade_fagtorget.TabIndex = 3;
            this.sikkert_omrade_fagtorget.Text = "Sikkert område på Fagtorget";
            this.sikkert_omrade_fagtorget.Click += new System.EventHandler(this.sikkert_omrade_fagtorget_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.lbl_mappe_takst);
            this.groupBox10.Controls.Add(this.label104);
            this.groupBox10.Controls.Add(this.lbl_endret_takst);
            this.groupBox10.Controls.Add(this.label102);
            this.groupBox10.Controls.Add(this.lbl_storrelse_takst);
            this.groupBox10.Controls.Add(this.mappe_takstnokkeldata);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(970, 85);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.Text = "Takstnøkkelen";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Datafil:";
            // 
            // lbl_mappe_takst
            // 
            this.lbl_mappe_takst.Location = new System.Drawing.Point(150, 20);
            this.lbl_mappe_takst.Name = "lbl_mappe_takst";
            this.lbl_mappe_takst.Size = new System.Drawing.Size(680, 13);
            this.lbl_mappe_takst.TabIndex = 1;
            this.lbl_mappe_takst.Text = "Ikke funnet";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(10, 40);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(99, 13);
            this.label104.TabIndex = 2;
            this.label104.Text = "Datafil endret:";
            // 
            // lbl_endret_takst
            // 
            this.lbl_endret_takst.Location = new System.Drawing.Point(150, 40);
            this.lbl_endret_takst.Name = "lbl_endret_takst";
            this.lbl_endret_takst.Size = new System.Drawing.Size(680, 13);
            this.lbl_endret_takst.TabIndex = 3;
            this.lbl_endret_takst.Text = "Ikke funnet";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(10, 60);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(117, 13);
            this.label102.TabIndex = 4;
            this.label102.Text = "Datafil størrelse:";
            // 
            // lbl_storrelse_takst
            // 
            this.lbl_storrelse_takst.Location = new System.Drawing.Point(150, 60);
            this.lbl_storrelse_takst.Name = "lbl_storrelse_takst";
            this.lbl_storrelse_takst.Size = new System.Drawing.Size(680, 13);
            this.lbl_storrelse_takst.TabIndex = 5;
            this.lbl_storrelse_takst.Text = "Ikke funnet";
            // 
            // mappe_takstnokkeldata
            // 
            this.mappe_takstnokkeldata.Location = new System.Drawing.Point(850, 15);
            this.mappe_takstnokkeldata.Name = "mappe_takstnokkeldata";
            this.mappe_takstnokkeldata.Size = new System.Drawing.Size(110, 23);
            this.mappe_takstnokkeldata.TabIndex = 6;
            this.mappe_takstnokkeldata.Text = "Åpne mappe";
            this.mappe_takstnokkeldata.Click += new System.EventHandler(this.mappe_takstnokkeldata_Click);
            // 
            // statusfelt
            // 
            this.statusfelt.Location = new System.Drawing.Point(0, 678);
            this.statusfelt.Name = "statusfelt";
            this.statusfelt.Size = new System.Drawing.Size(1000, 22);
            this.statusfelt.TabIndex = 2;
            this.statusfelt.Text = "statusfelt";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.Location = new System.Drawing.Point(0, 0);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(1000, 22);
            this.miniToolStrip.TabIndex = 3;
            // 
            // Systemsjekk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusfelt);
            this.Controls.Add(this.Meny);
            this.MainMenuStrip = this.Meny;
            this.Name = "Systemsjekk";
            this.Text = "Systemsjekk";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Systemsjekk_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Meny.ResumeLayout(false);
            this.Meny.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.Systeminfo.ResumeLayout(false);
            this.Calvidor_Total.ResumeLayout(false);
            this.Calvidor_Faktura.ResumeLayout(false);
            this.Calvidor_Faktura.PerformLayout();
            this.smart.ResumeLayout(false);
            this.nettbasert.ResumeLayout(false);
            this.takstnokkelen.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
