-- Seed for the SQL Server stand-in: run once, as sa, when the data folder is new.
-- Databases: bs2002 (Calvidor Total), hbs and HBSPBSK (Smartsenter); logins sa, hbsadmin, per
-- and the Windows login WORKGROUP\ola.
-- Passwords are the placeholders the program's code and ini files use.
ALTER LOGIN [sa] WITH PASSWORD = N'PRIMARY_SA_PASSWORD', CHECK_POLICY = OFF
CREATE LOGIN [hbsadmin] WITH PASSWORD = N'<password>', CHECK_POLICY = OFF
CREATE LOGIN [per] WITH PASSWORD = N'PER_PASSWORD', CHECK_POLICY = OFF
CREATE LOGIN [NT AUTHORITY\SYSTEM] FROM WINDOWS
-- The PC's Windows user (stubs/windows/windowsbruker), made sysadmin as SQL Server setup does for the installing user
CREATE LOGIN [WORKGROUP\ola] FROM WINDOWS
EXEC sp_addsrvrolemember N'WORKGROUP\ola', N'sysadmin'
EXEC sp_configure N'remote access', N'0'
RECONFIGURE
GO
CREATE DATABASE [bs2002] ON PRIMARY (NAME = N'bs2002_Data', FILENAME = N'bs2002_Data.MDF')
  LOG ON (NAME = N'bs2002_Data_log', FILENAME = N'bs2002_Data_log.LDF')
CREATE DATABASE [hbs] ON PRIMARY (NAME = N'hbs', FILENAME = N'Hbs.mdf')
CREATE DATABASE [HBSPBSK] ON PRIMARY (NAME = N'HBSPBSK', FILENAME = N'HBSPBSK.mdf')
GO
USE [bs2002]
GO
CREATE TABLE [dbo].[bs_system] ([beskrivelse] [nvarchar](100) NOT NULL, [info] [nvarchar](500) NULL,
  [oppdatert] [datetime] NULL) ON [PRIMARY]
INSERT [dbo].[bs_system] ([beskrivelse], [info], [oppdatert]) VALUES (N'kundenummer', N'40123', '2019-01-15 08:00:00.000')
INSERT [dbo].[bs_system] ([beskrivelse], [info], [oppdatert]) VALUES (N'DokumentKatalog', N'\Calvidor\Calvidor Total\Data\Dokumenter', '2019-01-15 08:00:00.000')
INSERT [dbo].[bs_system] ([beskrivelse], [info], [oppdatert]) VALUES (N'eKontrakterGUID1083', N'{6F9619FF-8B86-D011-B42D-00C04FC964FF}', '2020-01-31 10:15:00.000')
INSERT [dbo].[bs_system] ([beskrivelse], [info], [oppdatert]) VALUES (N'versjon', N'10.8.3', '2021-05-02 12:00:00.000')

CREATE TABLE [dbo].[prosjekt] ([prosjekt_id] [int] IDENTITY(1,1) NOT NULL, [navn] [nvarchar](200) NULL,
  [postnr] [nvarchar](10) NULL, [poststed] [nvarchar](50) NULL, [oppstartdato] [datetime] NULL,
  CONSTRAINT [PK_prosjekt] PRIMARY KEY CLUSTERED ([prosjekt_id] ASC)) ON [PRIMARY]
INSERT [dbo].[prosjekt] ([navn], [postnr], [poststed], [oppstartdato]) VALUES (N'Tilbygg Hansen', N'0150', N'Oslo', '2019-03-05 00:00:00.000')
INSERT [dbo].[prosjekt] ([navn], [postnr], [poststed], [oppstartdato]) VALUES (N'Rehabilitering bad Åsen', N'5003', N'Bergen', '2020-06-01 00:00:00.000')
INSERT [dbo].[prosjekt] ([navn], [postnr], [poststed], [oppstartdato]) VALUES (N'Nybygg enebolig Solbakken', N'7010', N'Trondheim', '2021-09-15 00:00:00.000')

CREATE TABLE [dbo].[lisenssjekk_uk] ([lisensnokkel] [nvarchar](100) NULL)
INSERT [dbo].[lisenssjekk_uk] ([lisensnokkel]) VALUES (N'UK-4012-3AB7-99C1')

CREATE TABLE [dbo].[bs_binary] ([1] [int] NOT NULL, [2] [nvarchar](50) NOT NULL, [3] [varbinary](max) NULL,
  CONSTRAINT [PK_bs_binary] PRIMARY KEY CLUSTERED ([1] ASC))
INSERT [dbo].[bs_binary] ([1], [2], [3]) VALUES (1, N'lcnr', 0x4C434E522D34303132332D424153)
INSERT [dbo].[bs_binary] ([1], [2], [3]) VALUES (2, N'oppsett', 0x0102030405)

CREATE TABLE [dbo].[felt] ([felt_id] [int] NOT NULL, [prosjekt_id] [int] NULL, [rekkefolge] [int] NULL,
  [navn] [nvarchar](50) NOT NULL, [datatype] [nvarchar](20) NULL, [verdi] [varchar](255) NULL,
  CONSTRAINT [PK_felt] PRIMARY KEY CLUSTERED ([felt_id] ASC))
INSERT [dbo].[felt] VALUES (1, 1, 1, N'oppstartdato', N'dato', '03.05.2019')
INSERT [dbo].[felt] VALUES (2, 1, 2, N'avsluttdato', N'dato', '2019-12-20')
INSERT [dbo].[felt] VALUES (3, 2, 1, N'oppstartdato', N'dato', '2020-06-01')
INSERT [dbo].[felt] VALUES (4, 2, 2, N'avsluttdato', N'dato', '30.11.2020')
INSERT [dbo].[felt] VALUES (5, 1, 3, N'byggherre', N'tekst', 'Ola Nordmann')
INSERT [dbo].[felt] VALUES (6, 3, 1, N'ansvarlig', N'tekst', 'Kari Nordmann')

CREATE TABLE [dbo].[tilgangskontroll] ([tilgangskontroll_id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
  [bruker] [nvarchar](50) NULL, [modul] [nvarchar](50) NULL)
INSERT [dbo].[tilgangskontroll] ([bruker], [modul]) VALUES (N'ola', N'Personal')
INSERT [dbo].[tilgangskontroll] ([bruker], [modul]) VALUES (N'kari', N'Personal')
INSERT [dbo].[tilgangskontroll] ([bruker], [modul]) VALUES (N'per', N'Lønn')

CREATE TABLE [dbo].[bedrift] ([bedrift_id] [int] NOT NULL PRIMARY KEY, [navn] [nvarchar](100) NULL,
  [logo1] [varbinary](max) NULL, [logo2] [varbinary](max) NULL, [logo3] [varbinary](max) NULL,
  [bunntekst_logo] [varbinary](max) NULL, [org_kart] [varbinary](max) NULL)
INSERT [dbo].[bedrift] VALUES (1, N'Nordmann Bygg AS', 0x89504E470D0A1A0A0000000D49484452, 0x89504E470D0A1A0A01,
  0x89504E470D0A1A0A02, 0x89504E470D0A1A0A03, 0x89504E470D0A1A0A04)

CREATE TABLE [dbo].[kontakt] ([kontakt_id] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [navn] [nvarchar](100) NULL,
  [orgform] [nvarchar](20) NULL, [kundenr] [nvarchar](20) NULL, [notat] [nvarchar](max) NULL,
  [hovedkontakt] [int] NULL, [kontaktnr] [nvarchar](20) NULL, [adresse] [nvarchar](100) NULL,
  [postnr] [nvarchar](10) NULL, [poststed] [nvarchar](50) NULL, [telefon] [nvarchar](20) NULL,
  [epost] [nvarchar](100) NULL)
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'Ola Nordmann', N'Privat', N'1001', NULL, 1, N'K1', N'Storgata 1', N'0150', N'Oslo', N'22334455', N'ola@example.com')
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'Bygg AS', N'AS', N'1002', N'Fast kunde', 0, N'K2', N'Industriveien 5', N'5003', N'Bergen', N'55443322', N'post@bygg.example')
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'Ola Per Nordmann', N'Privat', N'1003', NULL, 0, N'K3', N'Lia 3', N'7010', N'Trondheim', N'73001122', NULL)
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'Oslo Kommune', N'Kommune', N'1004', NULL, 0, N'K4', N'Rådhuset', N'0037', N'Oslo', N'21800000', NULL)
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'Nils Hansen Bygg AS', N'AS', N'1005', NULL, 0, N'K5', N'Verkstedveien 9', N'4010', N'Stavanger', N'51000000', NULL)
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'X', NULL, N'1006', NULL, 0, N'K6', NULL, NULL, NULL, NULL, NULL)
INSERT [dbo].[kontakt] ([navn], [orgform], [kundenr], [notat], [hovedkontakt], [kontaktnr], [adresse], [postnr], [poststed], [telefon], [epost])
  VALUES (N'', NULL, N'1007', NULL, 0, N'K7', NULL, NULL, NULL, NULL, NULL)

CREATE TABLE [dbo].[KS_kapitler_arkiv] ([id] [int] NOT NULL PRIMARY KEY, [tittel] [nvarchar](200) NULL, [arkivert] [datetime] NULL)
INSERT [dbo].[KS_kapitler_arkiv] VALUES (1, N'Kapittel 1 (gammel)', '2018-02-01 00:00:00.000')
CREATE TABLE [dbo].[KS_kapitler] ([id] [int] NOT NULL PRIMARY KEY, [tittel] [nvarchar](200) NULL, [rekkefolge] [int] NULL)
INSERT [dbo].[KS_kapitler] VALUES (1, N'Kapittel 1 - Organisasjon', 1)
INSERT [dbo].[KS_kapitler] VALUES (2, N'Kapittel 2 - Rutiner', 2)
CREATE TABLE [dbo].[TextControl] ([Guid] [nvarchar](50) NOT NULL PRIMARY KEY, [navn] [nvarchar](200) NULL,
  [dokument] [varbinary](max) NULL, [endret] [datetime] NULL)
INSERT [dbo].[TextControl] VALUES (N'{0A1B2C3D-0000-4000-8000-000000000001}', N'Rutine for avvik', 0x7B5C727466317D, '2019-04-01 00:00:00.000')
INSERT [dbo].[TextControl] VALUES (N'{0A1B2C3D-0000-4000-8000-000000000002}', N'Rutine for HMS', 0x7B5C727466317D, '2019-04-02 00:00:00.000')
INSERT [dbo].[TextControl] VALUES (N'{0A1B2C3D-0000-4000-8000-000000000003}', N'Tilbudsmal', 0x7B5C727466317D, '2019-04-03 00:00:00.000')
CREATE TABLE [dbo].[KS_dokumenter] ([id] [int] NOT NULL PRIMARY KEY, [txtextdoc_guid] [nvarchar](50) NULL, [tittel] [nvarchar](200) NULL)
INSERT [dbo].[KS_dokumenter] VALUES (1, N'{0A1B2C3D-0000-4000-8000-000000000001}', N'Rutine for avvik')
INSERT [dbo].[KS_dokumenter] VALUES (2, N'{0A1B2C3D-0000-4000-8000-000000000002}', N'Rutine for HMS')
CREATE TABLE [dbo].[db_operasjoner_run] ([navn] [nvarchar](100) NOT NULL, [kjort] [datetime] NULL)
INSERT [dbo].[db_operasjoner_run] VALUES (N'konv_rut_1083', '2020-01-31 10:15:00.000')
INSERT [dbo].[db_operasjoner_run] VALUES (N'konv_kontakt_1075', '2019-06-01 09:00:00.000')
CREATE TABLE [dbo].[prosjektperm_sjekklistekategorier] ([KategoriGUID] [nvarchar](50) NOT NULL,
  [Kategori] [nvarchar](200) NULL, [KategoriType] [nvarchar](50) NULL,
  CONSTRAINT [PK_prosjektperm_sjekklistekategorier] PRIMARY KEY CLUSTERED ([KategoriGUID] ASC))
INSERT [dbo].[prosjektperm_sjekklistekategorier] VALUES (N'{11111111-2222-3333-4444-555555555555}', N'Egne sjekklister', N'Egne')
GO
USE [hbs]
GO
CREATE TABLE [dbo].[AUUs_User] ([AUUs_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [AUUs_Login] [nvarchar](50) NULL,
  [AUUs_Name] [nvarchar](100) NULL, [AUUs_SID] [varbinary](85) NULL)
INSERT [dbo].[AUUs_User] ([AUUs_Login], [AUUs_Name], [AUUs_SID]) VALUES (N'hbsadmin', N'Administrator', NULL)
INSERT [dbo].[AUUs_User] ([AUUs_Login], [AUUs_Name], [AUUs_SID]) VALUES (N'ola', N'Ola Nordmann', NULL)
INSERT [dbo].[AUUs_User] ([AUUs_Login], [AUUs_Name], [AUUs_SID]) VALUES (N'kari', N'Kari Nordmann', 0x010500000000000515000000A065CF7E784B9B5FE77C8770E8030000)
INSERT [dbo].[AUUs_User] ([AUUs_Login], [AUUs_Name], [AUUs_SID]) VALUES (N'per', N'Per Hansen', NULL)
CREATE TABLE [dbo].[FXPr_Project] ([FXPr_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY, [FXPr_Name] [nvarchar](200) NULL,
  [FXPr_CreatedDate] [datetime] NULL)
INSERT [dbo].[FXPr_Project] ([FXPr_Name], [FXPr_CreatedDate]) VALUES (N'Kalkyle Tilbygg Hansen', '2019-03-01 09:30:00.000')
INSERT [dbo].[FXPr_Project] ([FXPr_Name], [FXPr_CreatedDate]) VALUES (N'Kalkyle Bad Åsen', '2020-05-20 14:00:00.000')
INSERT [dbo].[FXPr_Project] ([FXPr_Name], [FXPr_CreatedDate]) VALUES (N'Kalkyle Solbakken', '2021-08-30 11:45:00.000')
CREATE TABLE [dbo].[FXCp_ConfigParameters] ([FXCp_ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
  [FXCp_Key] [nvarchar](100) NOT NULL, [FXCp_Value] [nvarchar](max) NULL)
INSERT [dbo].[FXCp_ConfigParameters] ([FXCp_Key], [FXCp_Value]) VALUES (N'LicenseCustomerID', N'70456')
INSERT [dbo].[FXCp_ConfigParameters] ([FXCp_Key], [FXCp_Value]) VALUES (N'HbsFxFileIsDefault', N'False')
INSERT [dbo].[FXCp_ConfigParameters] ([FXCp_Key], [FXCp_Value]) VALUES (N'HbsFxDefaultPath', N'\Qualeria\Dokumenter')
CREATE USER [hbsadmin] FOR LOGIN [hbsadmin]
EXEC sp_addrolemember N'db_owner', N'hbsadmin'
CREATE USER [per] FOR LOGIN [per]
EXEC sp_addrolemember N'db_datareader', N'per'
EXEC sp_addrolemember N'db_datawriter', N'per'
GO
USE [HBSPBSK]
GO
CREATE TABLE [dbo].[PBSK_Prisbase] ([PBSK_ID] [int] NOT NULL PRIMARY KEY, [PBSK_Navn] [nvarchar](100) NULL,
  [PBSK_Versjon] [nvarchar](20) NULL, [PBSK_Oppdatert] [datetime] NULL)
INSERT [dbo].[PBSK_Prisbase] VALUES (1, N'Norsk Prisbok', N'2021.2', '2021-06-01 00:00:00.000')
CREATE USER [hbsadmin] FOR LOGIN [hbsadmin]
EXEC sp_addrolemember N'db_owner', N'hbsadmin'
CREATE USER [per] FOR LOGIN [per]
EXEC sp_addrolemember N'db_datareader', N'per'
GO
USE [master]
GO
