-- ZalmezoConnectorService tables. The names are those given in integrator_config.ini, section
-- [DatabaseTable]: EntegratorTablosu=ENTEGRATOR, EntegratorFaturaTablosu=FATURA,
-- GibUserGBTablosu=GIBUSER_GB, GibUserPKTablosu=GIBUSER_PK.

-- Company and web service settings, one row per environment (Ortam, upper case); token is the
-- stored session id.
CREATE TABLE [dbo].[ENTEGRATOR] (
    [ortam] nvarchar(20) NOT NULL PRIMARY KEY,
    [entegrator] nvarchar(50) NULL,
    [gon_etiket] nvarchar(250) NULL,
    [wsadres] nvarchar(500) NULL,
    [wsuser] nvarchar(100) NULL,
    [wspassword] nvarchar(100) NULL,
    [gon_pk] nvarchar(250) NULL,
    [fat_aciklama] nvarchar(1000) NULL,
    [fat_logo] nvarchar(max) NULL,
    [fat_turu] nvarchar(50) NULL,
    [token] nvarchar(200) NULL
);
GO
-- Sent and received invoices; yon 1 = outgoing, 2 = incoming.
CREATE TABLE [dbo].[FATURA] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [statu] nvarchar(1000) NULL,
    [yon] int NULL,
    [odenecektutar] decimal(18,2) NULL,
    [fatura_tarih] datetime NULL,
    [dosya_adi] nvarchar(250) NULL,
    [elektronik] bit NULL,
    [olusturma_tarihi] datetime NULL,
    [aktif] bit NULL,
    [guncellenme_tarihi] datetime NULL,
    [fatura_tipi] nvarchar(50) NULL,
    [fatura_senaryo] nvarchar(50) NULL,
    [faturano] nvarchar(50) NULL,
    [currencycode] nvarchar(10) NULL,
    [uuid] nvarchar(50) NULL,
    [ubldosya] varbinary(max) NULL,
    [okundu] nvarchar(10) NULL,
    [arsiv] nvarchar(50) NULL,
    [irsaliye_ref] nvarchar(max) NULL,
    [irsaliye_tarihi] nvarchar(max) NULL,
    [red_sebebi] nvarchar(1000) NULL,
    [doviz_kuru] decimal(18,6) NULL,
    [gonderici_birim] nvarchar(250) NULL,
    [posta_kutusu] nvarchar(250) NULL,
    [iptal_tarihi] datetime NULL,
    [earsiv] bit NULL,
    [gonderici_unvan] nvarchar(250) NULL,
    [gonderici_vkn] nvarchar(20) NULL,
    [alici_unvan] nvarchar(250) NULL,
    [alici_vkn] nvarchar(20) NULL
);
GO
-- e-invoice user registry, refilled by ZALMEZO_GetUserList; the dates are kept as the service
-- sends them.
CREATE TABLE [dbo].[GIBUSER_GB] (
    [vkn] nvarchar(20) NOT NULL,
    [etiket] nvarchar(250) NULL,
    [unvan] nvarchar(500) NULL,
    [tip] nvarchar(50) NULL,
    [gib_kayit_tarihi] nvarchar(50) NULL,
    [aktif] bit NULL,
    [etiket_tarihi] nvarchar(50) NULL
);
GO
CREATE TABLE [dbo].[GIBUSER_PK] (
    [vkn] nvarchar(20) NOT NULL,
    [etiket] nvarchar(250) NULL,
    [unvan] nvarchar(500) NULL,
    [tip] nvarchar(50) NULL,
    [gib_kayit_tarihi] nvarchar(50) NULL,
    [aktif] bit NULL,
    [etiket_tarihi] nvarchar(50) NULL
);
